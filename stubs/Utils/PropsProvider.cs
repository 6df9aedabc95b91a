// Replacement for the missing DVDVideoSoft framework (outside code): stored settings. Hands on to
// Microsoft.Win32.Registry (the current user's key; Mono keeps it in files).
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Win32;
using DVDVideoSoft.AppFxApi;

namespace DVDVideoSoft.Utils
{
    /// <summary>Reads and writes the values under one registry key of the current user.</summary>
    public class RegistryPropsReader
    {
        public RegistryPropsReader(string keyPath)
        {
            KeyPath = keyPath;
        }

        public string KeyPath { get; private set; }

        public object Read(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
                return key == null ? null : key.GetValue(name);
        }

        public void Write(string name, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                if (value == null)
                    key.DeleteValue(name, false);
                else
                    key.SetValue(name, value is int || value is bool ? Convert.ToInt32(value) : value.ToString());
            }
        }
    }

    /// <summary>
    /// Named settings: a stored value wins, then the default given to AddStorableValue. Set writes
    /// through at once.
    /// </summary>
    public class PropsProvider
    {
        readonly RegistryPropsReader reader;
        readonly Dictionary<string, object> defaults = new Dictionary<string, object>();
        readonly Dictionary<string, object> objects = new Dictionary<string, object>();

        public PropsProvider(RegistryPropsReader reader)
        {
            this.reader = reader;
        }

        public void AddStorableValue(Defs.PN name, object defaultValue)
        {
            defaults[name.ToString()] = defaultValue;
        }

        public void Set(Defs.PN name, object value)
        {
            Set(name.ToString(), value);
        }

        /// <summary>Strings and numbers are stored; any other object is kept for this run only.</summary>
        public void Set(string name, object value)
        {
            if (value == null || value is string || value is int || value is bool)
            {
                objects.Remove(name);
                reader.Write(name, value);
            }
            else
                objects[name] = value;
        }

        public bool ContainsKey(string name)
        {
            return objects.ContainsKey(name) || reader.Read(name) != null || defaults.ContainsKey(name);
        }

        public object Get(string name)
        {
            object value;
            if (objects.TryGetValue(name, out value))
                return value;
            value = reader.Read(name);
            if (value == null)
                defaults.TryGetValue(name, out value);
            return value;
        }

        public string GetString(Defs.PN name)
        {
            return GetString(name.ToString());
        }

        public string GetString(string name)
        {
            object value = Get(name);
            return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public int GetInt(string name)
        {
            return Get(name, 0);
        }

        /// <summary>The stored value converted to T, or defaultValue when there is none or it doesn't convert.</summary>
        public T Get<T>(string name, T defaultValue)
        {
            object value = Get(name);
            if (value == null)
                return defaultValue;
            if (value is T)
                return (T)value;
            try
            {
                if (typeof(T) == typeof(bool))
                    return (T)(object)FormattingFunctions.IsTrueValue(Convert.ToString(value, CultureInfo.InvariantCulture));
                return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return defaultValue;
            }
        }
    }

    public static class ExtensionMethods
    {
        public static int Get(this PropsProvider provider, Defs.PN name, int defaultValue)
        {
            return provider == null ? defaultValue : provider.Get(name.ToString(), defaultValue);
        }
    }
}
