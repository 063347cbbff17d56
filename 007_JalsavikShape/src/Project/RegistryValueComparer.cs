/*
 * Orders registry values by their ValueName string using String.CompareTo, which compares
 * according to the current culture.
 */
using System;
using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
	//-------------------------------------------------------
	internal class RegistryValueComparer : IComparer<RegistryValueEntity>
	{
		public int Compare(RegistryValueEntity a, RegistryValueEntity b)
		{
			return a.ValueName.Value.CompareTo(b.ValueName.Value);
		}
	}
}
