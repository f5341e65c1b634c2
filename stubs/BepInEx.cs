// Stand-in for the BepInEx loader (BepInEx, BepInEx.Configuration), which no registry serves: the plug-in attribute,
// the plug-in base class and its settings, read from BepInEx/config/<GUID>.cfg under the working directory.
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using BepInEx.Configuration;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public string GUID { get; }

        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
        }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        public ConfigFile Config { get; }

        protected BaseUnityPlugin()
        {
            string guid = GetType().GetCustomAttribute<BepInPlugin>().GUID;
            Config = new ConfigFile(Path.Combine("BepInEx", "config", guid + ".cfg"));
        }
    }
}

namespace BepInEx.Configuration
{
    public class ConfigEntry<T>
    {
        public T Value { get; set; }
    }

    public class ConfigFile
    {
        private readonly string path;

        public ConfigFile(string path)
        {
            this.path = path;
        }

        // The value of "Key = value" under [section] in the file, else the default.
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            ConfigEntry<T> entry = new ConfigEntry<T> { Value = defaultValue };
            if (!File.Exists(path))
            {
                return entry;
            }
            string current = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                string[] pair = line.Split('=', 2);
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                }
                else if (current == section && pair.Length == 2 && pair[0].Trim() == key)
                {
                    entry.Value = (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(pair[1].Trim());
                }
            }
            return entry;
        }
    }
}
