/*
 * Plugin entry point: on Awake it applies the Harmony patches in GriTAPatchNS under its own
 * Harmony id, then logs a message.
 */
using HarmonyLib;
using BepInEx;

namespace noshoes
{
    [BepInPlugin("info.example.noshoes", "noshoes", "4.2.0")]
    [BepInProcess("Bomb Rush Cyberfunk.exe")]
    public class VertAbilityPatches : BaseUnityPlugin
    {
	private void Awake() {
	    var harmony = new Harmony("info.example.noshoesp");
	    harmony.PatchAll(typeof(GriTAPatchNS));
	    Logger.LogInfo("Soap Shoes successfully switched with Converse");
	}
     }
}
