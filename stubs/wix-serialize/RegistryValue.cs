// Stand-in for the WiX v3 toolset's class Microsoft.Tools.WindowsInstallerXml.Serialize.RegistryValue (wix.dll,
// not part of this build), with the members Shape uses: one registry value found by harvesting a file's
// self-registration (Ide/SelfRegHarvester.cs, Ide/SelfRegDataForm.cs). Compiled into Shape.csproj.
namespace Microsoft.Tools.WindowsInstallerXml.Serialize
{
    internal enum RegistryRootType { NotSet, IllegalValue, HKMU, HKCR, HKCU, HKLM, HKU }

    internal class RegistryValue
    {
        public enum TypeType { NotSet, IllegalValue, @string, integer, binary, expandable, multiString }

        public RegistryRootType Root { get; set; }
        public string Key { get; set; }
        /// <summary>Null for the key's default value.</summary>
        public string Name { get; set; }
        public string Value { get; set; }
        public TypeType Type { get; set; }
    }
}
