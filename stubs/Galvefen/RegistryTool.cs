// Stand-in for the device maker's SDK (namespace Galvefen), which can't be had: the registry
// helpers that Touch Setting calls, working on Microsoft.Win32.Registry.
using Microsoft.Win32;

namespace Galvefen
{
    public static class RegistryTool
    {
        /// <summary>
        /// The value under root\key\subKey as a string, or defaultValue when the key or the value is absent.
        /// </summary>
        public static string LoadConfig(RegistryKey root, string key, string subKey, string name, string defaultValue)
        {
            using (RegistryKey k = root.OpenSubKey(key + "\\" + subKey))
            {
                object value = (k == null) ? null : k.GetValue(name);
                return (value == null) ? defaultValue : value.ToString();
            }
        }

        /// <summary>
        /// Creates the key as needed and writes a string or an int.
        /// </summary>
        public static void SaveConfig(RegistryKey root, string key, string subKey, string name, object value)
        {
            using (RegistryKey k = root.CreateSubKey(key + "\\" + subKey))
            {
                k.SetValue(name, value);
            }
        }

        public static void DeleteSubKeyValue(RegistryKey root, string key, string subKey, string name)
        {
            using (RegistryKey k = root.OpenSubKey(key + "\\" + subKey, true))
            {
                if (k != null)
                {
                    k.DeleteValue(name, false);
                }
            }
        }
    }
}
