// Plays the host: the mod loader creates the plug-in, the engine wakes it, the game puts a player onto a rail.
using System;
using System.Reflection;
using noshoes;
using Reptile;
using UnityEngine;

public static class Host
{
	public static void Main(string[] args)
	{
		Load();
		var style = Enum.Parse<MoveStyle>(args[0]);
		var grind = Grind(style, args.Length > 1 ? Enum.Parse<MoveStyle>(args[1]) : style);
		Console.WriteLine(grind.grindLine
			? $"on the rail as {grind.p.moveStyle}: speed {grind.speed}, start tricks {grind.startTrickNames[0]}, trick duration {grind.trickStandardDuration}, at {grind.posOnLine} of the rail, trick reset {grind.trickReset}"
			: "not on the rail");
	}

	public static void Load() => typeof(VertAbilityPatches).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new VertAbilityPatches(), null);

	// Each gear has a trick table of its own; setup may change the player and rail first.
	public static GrindAbility Grind(MoveStyle style, MoveStyle equipped, Action<Player, GrindLine> setup = null)
	{
		var player = new Player { moveStyle = style, moveStyleEquipped = equipped, boostSpeed = 12f, dir = new Vector3(1f, 0f, 0f), velocity = new Vector3(8f, 0f, 0f) };
		player.stats.grindSpeed = 6f;
		player.motor.tf.position = new Vector3(3f, 1f, 0f);
		var grind = new GrindAbility { p = player, trickingTrickDuration = 1f, skateboardTrickDuration = 2f, bmxTrickDuration = 3f };
		foreach (var field in typeof(GrindAbility).GetFields())
			if (field.Name.EndsWith("TrickNames"))
				field.SetValue(grind, new[] { field.Name });
		var rail = new GrindLine();
		rail.end.position = new Vector3(10f, 0f, 0f);
		setup?.Invoke(player, rail);
		grind.SetToLine(rail);
		return grind;
	}
}
