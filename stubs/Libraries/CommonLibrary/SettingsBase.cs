// Stand-in for the outside library CommonLibrary: the settings base class. A derived class sets
// registryKey and declares public read/write properties with [DefaultValue]; they are kept as strings
// (REG_SZ) in the subkey "Settings" of registryKey.
using System.ComponentModel;
using System.Reflection;
using Microsoft.Win32;

namespace CommonLibrary
{
    public class SettingsBase
    {
        private const string SettingsSubKey = "Settings";

        protected RegistryKey registryKey;

        /// <summary>
        /// Gives each property its [DefaultValue].
        /// </summary>
        protected void Create()
        {
            foreach (PropertyInfo p in Properties())
            {
                DefaultValueAttribute d = (DefaultValueAttribute)System.Attribute.GetCustomAttribute(p, typeof(DefaultValueAttribute));
                if (d != null)
                    p.SetValue(this, d.Value, null);
            }
        }

        /// <summary>
        /// Reads each property from the registry; a missing value keeps what the property holds.
        /// </summary>
        public void Load()
        {
            using (RegistryKey key = registryKey.OpenSubKey(SettingsSubKey))
            {
                if (key == null)
                    return;
                foreach (PropertyInfo p in Properties())
                {
                    object value = key.GetValue(p.Name);
                    if (value != null)
                        p.SetValue(this, TypeDescriptor.GetConverter(p.PropertyType).ConvertFromInvariantString(value.ToString()), null);
                }
            }
        }

        /// <summary>
        /// Writes each property to the registry as a string.
        /// </summary>
        public void Save()
        {
            using (RegistryKey key = registryKey.CreateSubKey(SettingsSubKey))
            {
                foreach (PropertyInfo p in Properties())
                    key.SetValue(p.Name, TypeDescriptor.GetConverter(p.PropertyType).ConvertToInvariantString(p.GetValue(this, null)), RegistryValueKind.String);
            }
        }

        private System.Collections.Generic.IEnumerable<PropertyInfo> Properties()
        {
            foreach (PropertyInfo p in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                    yield return p;
        }
    }
}
