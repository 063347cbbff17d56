/*
 * Object model of the root Wix element: a list of Fragment children, single Module, Patch,
 * PatchCreation and Product children, and an optional version-typed RequiredVersion attribute.
 * Wix.CreateNew and the Wix load methods construct it over a WixElementRoot parent.
 */
using System.Reflection;
using Jalsavik.Shape.WixBase;
namespace Jalsavik.Shape.WixBase
{
	public class WixWix: WixElementBase
	{
		protected WixElementsList<WixFragment> _wixFragment;
		protected WixModule _wixModule;
		protected WixPatch _wixPatch;
		protected WixPatchCreation _wixPatchCreation;
		protected WixProduct _wixProduct;
		
		protected WixAttribute<WixAVersion> _wixaRequiredVersion = new WixAttribute<WixAVersion>("RequiredVersion", WixAttributeNecessity.Optional);

		public WixWix(WixElementBase wixParent) : base(wixParent, "Wix")
		{
		}

		public WixElementsList<WixFragment> Fragment
		{
			get
			{
				return _wixFragment;
			}
		}

		public WixModule Module
		{
			get
			{
				return _wixModule;
			}
		}

		public WixPatch Patch
		{
			get
			{
				return _wixPatch;
			}
		}

		public WixPatchCreation PatchCreation
		{
			get
			{
				return _wixPatchCreation;
			}
		}

		public WixProduct Product
		{
			get
			{
				return _wixProduct;
			}
		}
		public WixAVersion ARequiredVersion
		{
			get
			{
				return _wixaRequiredVersion.Value;
			}
			set
			{
				_wixaRequiredVersion.Value = value;
			}
		}
		/// <summary>
		/// A new array is built on each read, ordering the child names Product, Module, Patch,
		/// Fragment, PatchCreation.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[] {"Product","Module","Patch","Fragment","PatchCreation"};
			}
		}

	}
}
