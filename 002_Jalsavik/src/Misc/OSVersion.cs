/*
 * Classifies the running Windows version once, in the static constructor, from
 * Environment.OSVersion. Callers compare it against a minimum with IsEqualOrLater.
 */
using System;

namespace Jalsavik.Misc
{
    public static class OSVersion
    {
        private static OperatingSystem _os;
        private static OSVersions _version;
        public static OperatingSystem Os { get { return _os; } }
        public static OSVersions Version { get { return _version; } }

        static OSVersion()
        {
            _os = Environment.OSVersion;
            switch (_os.Platform)
            {
                case PlatformID.Win32Windows:
                    _version = OSVersions.Win9x;
                    return;
                case PlatformID.Win32NT:
                    // NT versions are tested from the lowest threshold up. For example, 5.1 passes
                    // the 5.0 and 5.1 checks but fails 6.0, giving WinXP.
                    if (_os.Version >= new Version(5, 0))
                    {
                        if (_os.Version >= new Version(5, 1))
                        {
                            if (_os.Version >= new Version(6, 0))
                                _version = OSVersions.WinVistaOrLater;
                            else
                                _version = OSVersions.WinXP;
                        }
                        else
                            _version = OSVersions.Win2000;
                    }
                    else
                        _version = OSVersions.WinNT4OrOlder;
                    return;
                default:
                    _version = OSVersions.Unknown;
                    return;
            }
        }

        /// <summary>
        /// Compares the numeric values of the enum members, so the result follows their declared
        /// numbers. Unknown is compared by its number like any other value.
        /// </summary>
        public static bool IsEqualOrLater(OSVersions version)
        {
            if ((int)_version >= (int)version)
                return true;

            return false;
        }
    }
}
