/*
 * Stores a localization key and optional arguments, each argument turned into its string form
 * (null becomes empty) at construction, and produces text only when converted to String, by asking
 * the Localization of the current ProgramManagerAdvancedBase; ToString uses that same conversion,
 * so each use looks the text up again.
 */
using System;
using System.Collections.Generic;

namespace Jalsavik
{
	public class LocString
	{
		String _localizableName;
		object[] _args;

		public LocString(String localizableName)
		{
			_localizableName = localizableName;
			_args = null;
		}

		public LocString(String localizableName, params object[] args)
		{
			_localizableName = localizableName;

			if (args != null && args.Length > 0)
			{
				List<object> _argsList = new List<object>(args.Length);

				foreach (object arg in args)
				{
					_argsList.Add(arg != null ? arg.ToString() : "");
				}

				_args = _argsList.ToArray();
			}
			else
			{
                _args = null;
			}
		}

		public static implicit operator String(LocString loc)
		{
            return ProgramManagerAdvancedBase.Get.Localization.GetLocString(loc._localizableName, loc._args);
		}

		public override string ToString()
		{
			return (string)this;
		}
	}
}
