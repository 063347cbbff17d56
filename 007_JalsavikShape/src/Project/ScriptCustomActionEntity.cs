/*
 * An execute custom action that adds a script-type setting on top of the inherited source and
 * target fields. The setting defaults to vbscript, is saved under "_scriptType" after the base
 * fields, and is listed as a child element after the base elements.
 */
using System;
using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
	//-------------------------------------------------------
	internal class ScriptCustomActionEntity : ExecuteCustomActionEntity
	{
		private readonly Boxed<Jalsavik.Shape.WixBase.WixAET_CustomAction_Script_Enum> _scriptType;
		public Boxed<Jalsavik.Shape.WixBase.WixAET_CustomAction_Script_Enum> ScriptType { get { return _scriptType; } }

		public ScriptCustomActionEntity(SerializationContext sc, CustomActionsEntity customActionsEntity)
		: this(sc, customActionsEntity, null)
		{
			_EnsureLoadConstructor(sc);
		}

		public ScriptCustomActionEntity(SerializationContext sc, CustomActionsEntity customActionsEntity, String defaultCAName)
		: base(sc, customActionsEntity, defaultCAName)
		{
			Log.Debug("Init/Load ScriptCustomActionEntity.");
			// The script type defaults to vbscript when the context has no "_scriptType"; it is
			// readonly, so only the constructor assigns the box.
			_scriptType = new Boxed<WixBase.WixAET_CustomAction_Script_Enum>("ScriptType",
				sc.Get<WixBase.WixAET_CustomAction_Script_Enum>("_scriptType", WixBase.WixAET_CustomAction_Script_Enum.vbscript),
				this);
		}

		public override void Save(SerializationContext sc)
		{
			base.Save(sc);
			sc.Add("_scriptType", _scriptType.Value);
		}
		
		//------------------[ IElement ]------------------

		public override void ElementSubElements(List<IElement> list)
		{
			base.ElementSubElements(list);
			list.Add(_scriptType);
		}
	}
}
