// Stand-in for the one call of the mod loader's Harmony fork that Lib.Harmony lacks; it hands on to Lib.Harmony.
using System;

namespace HarmonyLib
{
    public static class HarmonyPatchAll
    {
	public static void PatchAll(this Harmony harmony, Type type) => harmony.CreateClassProcessor(type).Patch();
    }
}
