/*
 * Holds the settings every custom action shares: its name, its execute and return types and four
 * flags, each kept in a Boxed value tied to this entity. The constructor reads each setting from a
 * SerializationContext under a fixed key, falling back to a default. Save writes the settings back
 * under the same keys, and ElementSubElements exposes the same boxes as child elements, so a new
 * setting must be added in all three places. Subclasses call the base version first in each
 * override and then append their own fields.
 */
using System;
using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
	//-------------------------------------------------------
	internal abstract class CustomActionBaseEntity : EntityBase, ISerializationContextAble
	{
		/// <summary>
		/// The name box is checked with the pattern "^(.+)$", which rejects an empty name.
		/// </summary>
		private Boxed<String> _caName;

		/// <summary>
		/// The execute and return boxes are protected so subclasses can reach them directly; the
		/// name and the flags are private.
		/// </summary>
		protected Boxed<Jalsavik.Shape.WixBase.WixAET_CustomAction_Execute_Enum> _executeType;
		protected Boxed<Jalsavik.Shape.WixBase.WixAET_CustomAction_Return_Enum> _returnType;
		
		private Boxed<Boolean> _suppressModularization;
		private Boxed<Boolean> _tsAware;
		private Boxed<Boolean> _hideTarget;
		private Boxed<Boolean> _impersonate;

		public Boxed<String> CustomActionName { get { return _caName; } }
		public Boxed<Jalsavik.Shape.WixBase.WixAET_CustomAction_Execute_Enum> ExecuteType { get { return _executeType; } }
		public Boxed<Jalsavik.Shape.WixBase.WixAET_CustomAction_Return_Enum> ReturnType { get { return _returnType; } }
		public Boxed<Boolean> SuppressModularization { get { return _suppressModularization; } }
		public Boxed<Boolean> TsAware { get { return _tsAware; } }
		public Boxed<Boolean> HideTarget { get { return _hideTarget; } }
		public Boxed<Boolean> Impersonate { get { return _impersonate; } }

		public CustomActionBaseEntity(SerializationContext sc, CustomActionsEntity customActionsEntity, String defaultCaName)
		: base(sc, customActionsEntity)
		{
			Log.CI();
			// The default is an argument, so C# evaluates it before Get runs: the IDManager is
			// asked for a new id built from defaultCaName even when the context already holds a
			// saved "_caName".
			_caName = new Boxed<String>("CustomActionName",
				sc.Get<String>("_caName", customActionsEntity.IDManager.GetNewId(defaultCaName)),
				this,
				ValidationManager.TestRegex, new object[] { "^(.+)$" });
			// When the context has no entry, a new action runs immediate and its return type is
			// asyncWait.
			_executeType = new Boxed<WixBase.WixAET_CustomAction_Execute_Enum>("ExecuteType",
				sc.Get<WixBase.WixAET_CustomAction_Execute_Enum>("_executeType", WixBase.WixAET_CustomAction_Execute_Enum.immediate),
				this);
			_returnType = new Boxed<WixBase.WixAET_CustomAction_Return_Enum>("ReturnType", 
				sc.Get<WixBase.WixAET_CustomAction_Return_Enum>("_returnType", WixBase.WixAET_CustomAction_Return_Enum.asyncWait),
				this);
			// All four flags default to false when the context has no entry for them.
			_suppressModularization = new Boxed<Boolean>("SuppressModularization",
				sc.Get<Boolean>("_suppressModularization", false),
				this);
			_tsAware = new Boxed<Boolean>("TsAware",
				sc.Get<Boolean>("_tsAware", false),
				this);
			_hideTarget = new Boxed<Boolean>("HideTarget",
				sc.Get<Boolean>("_hideTarget", false),
				this);
			_impersonate = new Boxed<Boolean>("Impersonate",
				sc.Get<Boolean>("_impersonate", false),
				this);
		}

		/// <summary>
		/// The keys must match the ones the constructor reads, or the value falls back to its
		/// default on the next load.
		/// </summary>
		public override void Save(SerializationContext sc)
		{
			base.Save(sc);
			sc.Add("_caName", _caName.Value);
			sc.Add("_executeType", _executeType.Value);
			sc.Add("_returnType", _returnType.Value);
			sc.Add("_suppressModularization", _suppressModularization.Value);
			sc.Add("_tsAware", _tsAware.Value);
			sc.Add("_hideTarget", _hideTarget.Value);
			sc.Add("_impersonate", _impersonate.Value);
		}

		//------------------[ IElement ]------------------

		public override void ElementSubElements(List<IElement> list)
		{
			// Base elements come first, followed by the shared boxes in the same order as the
			// constructor.
			base.ElementSubElements(list);
			list.Add(_caName);
			list.Add(_executeType);
			list.Add(_returnType);
			list.Add(_suppressModularization);
			list.Add(_tsAware);
			list.Add(_hideTarget);
			list.Add(_impersonate);
		}

		/// <summary>
		/// DisplayName, ElementName and ToString all return the name, so renaming an action changes
		/// all three.
		/// </summary>
		public override String DisplayName { get { return _caName.Value; } }
		public override String ElementName { get { return CustomActionName.Value; } }
		public override String ToString() { return _caName.Value; }
	}
}
