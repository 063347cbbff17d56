/*
 * A custom action that carries one localized error message on top of the shared settings. The
 * message is loaded from its own sub-context, saved as a whole LocBoxed object rather than as a
 * plain value, and listed as a child element.
 */
using System;
using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
	//-------------------------------------------------------
	internal class ErrorMsgCustomActionEntity : CustomActionBaseEntity
	{
		private LocBoxed<String> _errorMsg;

		public LocBoxed<String> ErrorMessage { get { return _errorMsg; } }

		public ErrorMsgCustomActionEntity(SerializationContext sc, CustomActionsEntity customActionsEntity)
		: this(sc, customActionsEntity, null)
		{
			_EnsureLoadConstructor(sc);
		}
		
		public ErrorMsgCustomActionEntity(SerializationContext sc, CustomActionsEntity customActionsEntity, String defaultCAName)
		: base(sc, customActionsEntity, defaultCAName)
		{
			Log.CI();
			// The message starts as an empty string when the context holds no "_errorMsg"
			// sub-context.
			_errorMsg = new LocBoxed<String>("ErrorMessage",
				sc.GetSubContext<LocBoxed<String>>("_errorMsg"),
				"",
				this);
		}
		
		//------------------[ IElement ]------------------
		
		public override void Save(SerializationContext sc)
		{
			base.Save(sc);
			// The LocBoxed object itself is added here, unlike the base fields, which are saved
			// through .Value.
			sc.Add("_errorMsg", _errorMsg);
		}

		public override void ElementSubElements(List<IElement> list)
		{
			base.ElementSubElements(list);
			list.Add(_errorMsg);
		}
		
	}
}
