/*
 * Adds no fields to ExecuteCustomActionEntity. Its two-argument constructor is the one the loader
 * reaches by reflection, and it passes a null default name.
 */
using System;

namespace Jalsavik.Shape.Project
{
	//-------------------------------------------------------
	internal class DLLCustomActionEntity : ExecuteCustomActionEntity
	{
		public DLLCustomActionEntity(SerializationContext sc, CustomActionsEntity customActionsEntity)
		: this(sc, customActionsEntity, null)
		{
			_EnsureLoadConstructor(sc);
		}

		public DLLCustomActionEntity(SerializationContext sc, CustomActionsEntity customActionsEntity, String defaultCAName)
		: base(sc, customActionsEntity, defaultCAName)
		{
			Log.CI();
		}
	}
}
