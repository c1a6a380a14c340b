// Plain stand-in for the BepInEx mod loader: only what src/ uses.
using System;
using UnityEngine;

namespace BepInEx
{
    public class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }
    public class BepInProcess : Attribute { public BepInProcess(string processName) { } }
    public class ManualLogSource { public void LogInfo(object data) => Console.WriteLine("[Info] " + data); }
    public class BaseUnityPlugin : MonoBehaviour { protected ManualLogSource Logger = new ManualLogSource(); }
}

namespace BepInEx.Configuration
{
    public class ConfigFile { }
}
