/*
 * Holds one registry entry passed by drag or selection: a key, the key's name, a value name, a
 * value kind and the data. The key constructor copies key.Name so KeyName is set in both forms,
 * while the name constructor leaves Key null. ToString shows "<NULL>" for a null value name.
 */
using System;
using Microsoft.Win32;

namespace Jalsavik.Shape.Ide 
{
    internal class RegistryDataItem {
        public RegistryKey Key;
        public string KeyName;

        public string Name;
        public object Value;
        public RegistryValueKind Type;

        public RegistryDataItem(RegistryKey key, string name, RegistryValueKind type, object value) {
            Key = key;
            KeyName = key.Name;
            Name = name;
            Type = type;
            Value = value;
        }

        public RegistryDataItem(string keyName, string name, RegistryValueKind type, object value) {
            Key = null;
            KeyName = keyName;
            Name = name;
            Type = type;
            Value = value;
        }

        public override string ToString() {
            return String.Format("Key: {0}, ValueName: {1}", KeyName, Name == null ? "<NULL>" : Name);
        }
    }
}
