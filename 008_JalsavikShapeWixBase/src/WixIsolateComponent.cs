/*
 * Models the IsolateComponent element, which has no Id, no children and a single required Shared
 * attribute that the AShared property reads and writes through.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix IsolateComponent element
	/// </summary>
	public class WixIsolateComponent : WixElementBase
	{
		#region Protected stuff
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[]
					{
					};
			}
		}

		/// <summary>
		/// Required, and the only attribute this element declares.
		/// </summary>
		protected WixAttribute<WixAString> _wixaShared = new WixAttribute<WixAString>("Shared", WixAttributeNecessity.Required);
		#endregion

		public WixIsolateComponent(WixElementBase wixParent)
			: base(wixParent, "IsolateComponent")
		{ }

		#region Public members

		/// <summary>
		/// AShared attribute
		/// </summary>
		public WixAString AShared { get { return _wixaShared.Value; } set { _wixaShared.Value = value; } }

		#endregion
	}
}
