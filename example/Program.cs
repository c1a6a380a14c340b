// Plays the host: the mod loader and the engine load and wake the plug-in, then the game puts a player onto a rail.
using System;
using System.Reflection;
using noshoes;
using Reptile;
using UnityEngine;

typeof(VertAbilityPatches).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new VertAbilityPatches(), null);
var style = Enum.Parse<MoveStyle>(args[0]);
var player = new Player { moveStyle = style, moveStyleEquipped = args.Length > 1 ? Enum.Parse<MoveStyle>(args[1]) : style, dir = new Vector3(1f, 0f, 0f), velocity = new Vector3(8f, 0f, 0f) };
player.stats.grindSpeed = 10f;
player.motor.tf.position = new Vector3(4f, 1f, 0.5f);
var grind = new GrindAbility { p = player, trickingTrickDuration = 0.3f, skateboardTrickDuration = 0.5f, bmxTrickDuration = 0.7f };
foreach (var field in typeof(GrindAbility).GetFields())
	if (field.Name.EndsWith("TrickNames"))
		field.SetValue(grind, new[] { field.Name });
var rail = new GrindLine();
rail.end.position = new Vector3(10f, 0f, 0f);
grind.SetToLine(rail);
Console.WriteLine(grind.grindLine
	? $"on the rail as {player.moveStyle}: speed {grind.speed}, start tricks {grind.startTrickNames[0]}, trick duration {grind.trickStandardDuration}, at {grind.posOnLine} of the rail, trick reset {grind.trickReset}"
	: "not on the rail");
