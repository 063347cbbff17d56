/*
 * Wraps another PropertyDescriptor so that value access, reset, serialization and type information
 * all pass straight to it, while DisplayName, Category and Description return localized text. That
 * text is looked up once, in the constructor, because assigning a LocString to a string field
 * converts it on the spot, so an existing instance does not see a later change of language.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Jalsavik
{
	class LocalizablePropertyDescriptor : PropertyDescriptor
	{
		PropertyDescriptor _basePropertyDescriptor;
		LocalizableDescriptorObject_LocalizationRootAttribute _localizationRootAttribute;

		string _localizedDisplayName;
		string _localizedCategory;
		string _localizedDescription;

		public LocalizablePropertyDescriptor(PropertyDescriptor basePropertyDescriptor, LocalizableDescriptorObject_LocalizationRootAttribute localizationRootAttribute)
			: base(basePropertyDescriptor)
		{
			_basePropertyDescriptor = basePropertyDescriptor;
			_localizationRootAttribute = localizationRootAttribute;

			// Non-browsable properties skip the lookup and leave the three localized fields null,
			// so DisplayName, Category and Description then return null.
			if (_basePropertyDescriptor.IsBrowsable)
			{
				// Each key is the attribute's root, a dot, the base descriptor's display name and
				// a suffix: root Settings with display name Width gives Settings.Width#Name,
				// Settings.Width#Category and Settings.Width#Description.
				_localizedDisplayName = new LocString(_localizationRootAttribute.LocalizationRoot + "." + _basePropertyDescriptor.DisplayName + "#Name");
				_localizedCategory = new LocString(_localizationRootAttribute.LocalizationRoot + "." + _basePropertyDescriptor.DisplayName + "#Category");
				_localizedDescription = new LocString(_localizationRootAttribute.LocalizationRoot + "." + _basePropertyDescriptor.DisplayName + "#Description");
			}
		}

		public override bool CanResetValue(object component)
		{
			return _basePropertyDescriptor.CanResetValue(component);
		}

		public override Type ComponentType
		{
			get { return _basePropertyDescriptor.ComponentType; }
		}

		public override object GetValue(object component)
		{
			return _basePropertyDescriptor.GetValue(component);
		}

		public override bool IsReadOnly
		{
			get { return _basePropertyDescriptor.IsReadOnly; }
		}

		public override Type PropertyType
		{
			get { return _basePropertyDescriptor.PropertyType; }
		}

		public override void ResetValue(object component)
		{
			_basePropertyDescriptor.ResetValue(component);
		}

		public override void SetValue(object component, object value)
		{
			_basePropertyDescriptor.SetValue(component, value);
		}

		public override bool ShouldSerializeValue(object component)
		{
			return _basePropertyDescriptor.ShouldSerializeValue(component);
		}



		public override string DisplayName
		{
			get
			{
				return _localizedDisplayName;
			}
		}

		public override string Category
		{
			get
			{
				return _localizedCategory;
			}
		}

		public override string Description
		{
			get
			{
				return _localizedDescription;
			}
		}
	}
}
