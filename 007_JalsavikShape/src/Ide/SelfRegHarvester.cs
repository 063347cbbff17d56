using System;
using System.Collections.Generic;
using Microsoft.Tools.WindowsInstallerXml.Extensions;
using Microsoft.Tools.WindowsInstallerXml.Serialize;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// Harvests the COM self-registration of a DLL/OCX with the WiX toolset's DllHarvester (WixUtilExtension.dll).
    /// That needs Windows; where the harvester's system calls are missing the list is empty.
    /// </summary>
    internal static class SelfRegHarvester
    {
        public static List<RegistryValue> Harvest(string file)
        {
            try
            {
                return new List<RegistryValue>(new DllHarvester().HarvestRegistryValues(file));
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                // not on Windows
                Log.Warning("Self-registration of {0} can not be harvested here: {1}", file, ex.Message);
                return new List<RegistryValue>();
            }
        }
    }
}
