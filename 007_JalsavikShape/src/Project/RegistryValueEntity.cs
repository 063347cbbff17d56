/*
 * Models a registry value under a RegistryKeyEntity as a ComponentEntity. It holds the value type,
 * name, localized value, multi-string action and an optional self-registration file reference.
 * Fields are loaded from a SerializationContext with defaults, saved under the same keys, and
 * duplicated through CreateCopy and CopyFieldsTo. The value name feeds the component id, which is
 * computed only when the context is in Init mode. Two static helpers flatten arrays into strings.
 */
using System;
using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
	//-------------------------------------------------------
	internal class RegistryValueEntity : ComponentEntity
	{
		/// <summary>
		/// A new value defaults to String when the context has no "_valueType".
		/// </summary>
		public enum RegValueType { Int, Binary, String, MultiString, ExString }

		private readonly Boxed<RegValueType> _valueType;
		private readonly Boxed<String> _valueName;
		private readonly LocBoxed<String> _value;
		private readonly Boxed<Jalsavik.Shape.WixBase.WixAET_RegistryValue_Action_Enum> _multiStringAction;
		private Boxed<FileInstallEntity> _selfRegRefFile;

		public Boxed<RegValueType> ValueType { get { return _valueType; } }
		public Boxed<String> ValueName { get { return _valueName; } }
		public LocBoxed<String> Value { get { return _value; } }
		public Boxed<Jalsavik.Shape.WixBase.WixAET_RegistryValue_Action_Enum> MultiStringAction { get { return _multiStringAction; } }
		public Boxed<FileInstallEntity> SelfRegRefFile { get { return _selfRegRefFile; } }

		/// <summary>
		/// For example, a value named "" yields "_Default", and one named "Path" yields "Path".
		/// </summary>
		protected override string _NameForComponentId
		{ get { if (_valueName.Value == "") return "_Default"; else return _valueName.Value; } }

		/// <summary>
		/// The loading constructor passes null for the name and the value, so both come from the
		/// context.
		/// </summary>
		public RegistryValueEntity(SerializationContext sc, RegistryKeyEntity parentKey)
		: this(sc, parentKey, null, null)
		{
			_EnsureLoadConstructor(sc);
		}

		public RegistryValueEntity(SerializationContext sc, RegistryKeyEntity parentKey, String name, String value)
		: base(sc, parentKey)
		{
			Log.CI();
			//-------[ EntityData ]---------
			_valueType = new Boxed<RegValueType>("ValueType",
				sc.Get<RegValueType>("_valueType", RegValueType.String),
				this);
			// The name argument is used only when the context has no saved "_valueName".
			_valueName = new Boxed<String>("ValueName",
				sc.Get<String>("_valueName", name),
				this);
			// The value argument becomes the default text when there is no "_value" sub-context.
			_value = new LocBoxed<String>("Value",
				sc.GetSubContext<LocBoxed<String>>("_value"),
				value,
				this);
			_multiStringAction = new Boxed<WixBase.WixAET_RegistryValue_Action_Enum>("MultiStringAction",
				sc.Get<WixBase.WixAET_RegistryValue_Action_Enum>("_multiStringAction", WixBase.WixAET_RegistryValue_Action_Enum.write),
				this);
			sc.GetReference<FileInstallEntity>("_selfRegRefFile",
				(FileInstallEntity r) => {
					_selfRegRefFile = new Boxed<FileInstallEntity>("SelfRegRefFile", r, this);
				},
				() => {
					_selfRegRefFile = new Boxed<FileInstallEntity>("SelfRegRefFile", null, this);
				});
			//------[ RegistryValueEntity Data ]-----
			if (sc.Mode == SerializationContextMode.Init)
				UpdateWixComponentId();
		}

		public override void Save(SerializationContext sc)
		{
			base.Save(sc);
			sc.Add("_valueType", _valueType.Value);
			sc.Add("_valueName", _valueName.Value);
			sc.Add("_value", _value);
			sc.Add("_multiStringAction", _multiStringAction.Value);
			sc.AddReference("_selfRegRefFile", _selfRegRefFile.Value);
		}

		public override void ValidateData(ValidationManager validationManager)
		{
			base.ValidateData(validationManager);
			// The name box is validated explicitly on top of the base checks.
			_valueName.ValidateData(validationManager);
		}

		public override String DisplayName { get { return _valueName.Value; } }

		//------------------[ IElement ]------------------

		public override String ElementName { get { return _valueName.Value; } }

		public override void ElementSubElements(List<IElement> list)
		{
			base.ElementSubElements(list);
			list.Add(_valueType);
			list.Add(_valueName);
			list.Add(_value);
		}

		/// <summary>
		/// The self-registration file is a reference, not a child element.
		/// </summary>
		public override void ElementReferences(List<IElement> referencesList)
		{
			base.ElementReferences(referencesList);
			referencesList.Add(_selfRegRefFile.Value);
		}

		public override Jalsavik.Project.CommandBase
		CreateCommand_ChangeReference(EntityBase referencedEntity, EntityBase newReference)
		{
			// Any entity other than the self-registration file is passed to the base.
			if (referencedEntity == _selfRegRefFile.Value)
				return new ChangeBoxedValueCommand<FileInstallEntity>(
					_selfRegRefFile, newReference as FileInstallEntity,
					"change file selfreg ref");
			else
				return base.CreateCommand_ChangeReference(referencedEntity, newReference);
		}

		public override object CreateCopy(EntityBase newParentEntity)
		{
			// The copy is built from an empty context and then overwritten by CopyFieldsTo.
			// CopyFieldsTo sets the name, value, type and action, but not the self-registration
			// reference.
			RegistryValueEntity ent = new RegistryValueEntity(SerializationContext.Empty, (RegistryKeyEntity)newParentEntity, _valueName.Value, "");
			CopyFieldsTo(ent);
			return ent;
		}

		public override void CopyFieldsTo(EntityBase destination)
		{
			base.CopyFieldsTo(destination);
			RegistryValueEntity ent = (RegistryValueEntity)destination;
			ent._valueName.SetValue(_valueName.Value);
			// Localized texts are transferred through Copy_GetValues and Copy_SetValues rather
			// than a single SetValue.
			ent._value.Copy_SetValues(_value.Copy_GetValues());
			ent._valueType.SetValue(_valueType.Value);
			ent._multiStringAction.SetValue(_multiStringAction.Value);
		}

		/// <summary>
		/// Joins the items with "[~]" and then trims the trailing separator. For example, {"a","b"}
		/// builds "a[~]b[~]" and returns "a[~]b"; an empty array returns "".
		/// </summary>
		public static String ArrayToString(String[] value)
		{
			String s = "";
			foreach (String i in value)
			{
				s = s + i + "[~]";
			}
			if (s.Length > 0) s = s.Substring(0, s.Length - 3);
			return s;
		}
		
		public static String ByteArrayToString(Byte[] value)
		{
			// BitConverter writes bytes as dash-separated hex pairs, such as "0A-FF" for {0x0A,
			// 0xFF}. Removing the dashes gives "0AFF".
			return BitConverter.ToString(value).Replace("-", "");
		}
	}
}
