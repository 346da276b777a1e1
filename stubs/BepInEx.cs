// Stand-in for the BepInEx plug-in loader: only what this mod calls.
using System;
using BepInEx.Logging;

namespace BepInEx
{
    public class BepInPlugin(string GUID, string Name, string Version) : Attribute
    {
        public string GUID = GUID, Name = Name, Version = Version;
    }

    public abstract class BaseUnityPlugin
    {
        protected ManualLogSource Logger { get; }

        /// <summary>
        /// This names the log source after the class, whereas BepInEx names it after the
        /// BepInPlugin name.
        /// </summary>
        protected BaseUnityPlugin() => Logger = new(GetType().Name);
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource(string sourceName)
    {
        public void LogError(object data) => Console.Error.WriteLine($"[Error: {sourceName}] {data}");
    }

    public class Logger;
}
