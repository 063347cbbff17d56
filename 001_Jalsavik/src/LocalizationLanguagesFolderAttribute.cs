/*
 * Assembly-level attribute, allowed several times on one assembly, that only carries the resources
 * path passed to its constructor.
 */
using System;

namespace Jalsavik
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple=true)]
	public class LocalizationLanguagesFolderAttribute : System.Attribute
	{
		string _resourcesPath;
		public string ResourcesPath
		{
			get { return _resourcesPath; }
		}

		public LocalizationLanguagesFolderAttribute(string resourcesPath)
		{
			_resourcesPath = resourcesPath;
		}
	}
}
