/*
 * Models an Extension element with an inherited Id, two optional attributes, and two child kinds:
 * MIME elements in a plain list and Verb elements in a list keyed by WixAString Id. The properties
 * return the child list fields as they are and wrap the attribute fields' Values.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix element Extension.
	/// </summary>
	public class WixExtension : WixElementWithIdBase<WixAString>
	{
		#region Wix tree structure

		/// <summary>
		/// MIME children are held in a plain WixElementsList, while Verb children are held in a
		/// WixElementWithIdsList typed by WixAString.
		/// </summary>
		protected			WixElementsList<WixMIME>		_wixMIME;
		protected			WixElementWithIdsList<WixVerb,WixAString>		_wixVerb;

		/// <summary>
		/// Lists MIME before Verb, the same order as the child fields above.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get
			{
				string[]	array = { "MIME", "Verb" };
				return array;
			}
		}

		#endregion

		#region Attributes

		protected WixAttribute<WixAYesNo>		_wixaAdvertise = new WixAttribute<WixAYesNo>( "Advertise", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAString>		_wixaContentType = new WixAttribute<WixAString>( "ContentType", WixAttributeNecessity.Optional );

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public WixExtension( WixElementBase wixParent )
			: base( wixParent, "Extension" )
		{
		}

		#region Interface

		public			WixElementsList<WixMIME>		MIME
		{
			get
			{
				return _wixMIME;
			}
		}

		public			WixElementWithIdsList<WixVerb,WixAString>		Verb
		{
			get
			{
				return _wixVerb;
			}
		}

		public			WixAYesNo		AAdvertise
		{
			get
			{
				return _wixaAdvertise.Value;
			}
			set
			{
				_wixaAdvertise.Value = value;
			}
		}
		public			WixAString		AContentType
		{
			get
			{
				return _wixaContentType.Value;
			}
			set
			{
				_wixaContentType.Value = value;
			}
		}
		public			WixAString		AId
		{
			get
			{
				return base.AId;
			}
			set
			{
				base.AId = value;
			}
		}

		#endregion

	}
}
