using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Tools.WindowsInstallerXml.Serialize;
using Microsoft.Win32;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// Harvests the COM self-registration of a DLL/OCX: its DllRegisterServer runs while HKCR, HKCU, HKLM and
    /// HKU are redirected to a scratch key of the current user, and what it wrote there is read back.
    /// That needs Windows; where the file can not be loaded (or the system calls are missing) the list is empty.
    /// </summary>
    internal static class SelfRegHarvester
    {
        [DllImport("advapi32.dll")]
        private static extern int RegOverridePredefKey(UIntPtr hKey, IntPtr hNewHKey);
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr LoadLibrary(string fileName);
        [DllImport("kernel32.dll")]
        private static extern bool FreeLibrary(IntPtr module);
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
        private static extern IntPtr GetProcAddress(IntPtr module, string procName);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int DllRegisterServerHandler();

        private static readonly UIntPtr[] _predefKeys = { new UIntPtr(0x80000000u), new UIntPtr(0x80000001u), new UIntPtr(0x80000002u), new UIntPtr(0x80000003u) };
        private static readonly RegistryRootType[] _roots = { RegistryRootType.HKCR, RegistryRootType.HKCU, RegistryRootType.HKLM, RegistryRootType.HKU };

        public static List<RegistryValue> Harvest(string file)
        {
            List<RegistryValue> values = new List<RegistryValue>();
            string scratch = @"Software\Jalsavik\Shape\SelfRegHarvest\" + Guid.NewGuid().ToString("N");
            try
            {
                using (RegistryKey scratchKey = Registry.CurrentUser.CreateSubKey(scratch))
                {
                    RegistryKey[] redirected = new RegistryKey[_roots.Length];
                    for (int i = 0; i < _roots.Length; i++)
                        redirected[i] = scratchKey.CreateSubKey(_roots[i].ToString());
                    if (!_RunDllRegisterServer(file, redirected))
                        return values;
                    for (int i = 0; i < _roots.Length; i++)
                    {
                        _ReadKey(redirected[i], _roots[i], "", values);
                        redirected[i].Close();
                    }
                }
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                // not on Windows
                Log.Warning("Self-registration of {0} can not be harvested here: {1}", file, ex.Message);
            }
            finally
            {
                try { Registry.CurrentUser.DeleteSubKeyTree(scratch, false); }
                catch (Exception ex) { Log.Warning("Scratch key {0} not removed: {1}", scratch, ex.Message); }
            }
            return values;
        }

        /// <summary>False when the file can not be loaded or has no DllRegisterServer.</summary>
        private static bool _RunDllRegisterServer(string file, RegistryKey[] redirected)
        {
            IntPtr module = LoadLibrary(file);
            if (module == IntPtr.Zero)
            {
                Log.Warning("{0} can not be loaded (error {1})", file, Marshal.GetLastWin32Error());
                return false;
            }
            try
            {
                IntPtr proc = GetProcAddress(module, "DllRegisterServer");
                if (proc == IntPtr.Zero)
                    return false;
                for (int i = 0; i < _predefKeys.Length; i++)
                    RegOverridePredefKey(_predefKeys[i], redirected[i].Handle.DangerousGetHandle());
                try
                {
                    int hr = ((DllRegisterServerHandler)Marshal.GetDelegateForFunctionPointer(proc, typeof(DllRegisterServerHandler)))();
                    if (hr != 0)
                        Log.Warning("DllRegisterServer of {0} returned 0x{1:X8}", file, hr);
                }
                finally
                {
                    for (int i = 0; i < _predefKeys.Length; i++)
                        RegOverridePredefKey(_predefKeys[i], IntPtr.Zero);
                }
                return true;
            }
            finally
            {
                FreeLibrary(module);
            }
        }

        private static void _ReadKey(RegistryKey key, RegistryRootType root, string path, List<RegistryValue> values)
        {
            foreach (string name in key.GetValueNames())
            {
                RegistryValue rv = new RegistryValue();
                rv.Root = root;
                rv.Key = path;
                rv.Name = name.Length == 0 ? null : name;
                object data = key.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                switch (key.GetValueKind(name))
                {
                    case RegistryValueKind.DWord:
                    case RegistryValueKind.QWord:
                        rv.Type = RegistryValue.TypeType.integer;
                        rv.Value = Convert.ToString(data);
                        break;
                    case RegistryValueKind.Binary:
                        rv.Type = RegistryValue.TypeType.binary;
                        StringBuilder hex = new StringBuilder();
                        foreach (byte b in (byte[])data)
                            hex.Append(b.ToString("X2"));
                        rv.Value = hex.ToString();
                        break;
                    case RegistryValueKind.MultiString:
                        rv.Type = RegistryValue.TypeType.multiString;
                        rv.Value = string.Join("[~]", (string[])data);
                        break;
                    case RegistryValueKind.ExpandString:
                        rv.Type = RegistryValue.TypeType.expandable;
                        rv.Value = (string)data;
                        break;
                    default:
                        rv.Type = RegistryValue.TypeType.@string;
                        rv.Value = Convert.ToString(data);
                        break;
                }
                values.Add(rv);
            }
            foreach (string sub in key.GetSubKeyNames())
            {
                using (RegistryKey subKey = key.OpenSubKey(sub))
                    _ReadKey(subKey, root, path.Length == 0 ? sub : path + "\\" + sub, values);
            }
        }
    }
}
