/*
 * Uses xUnit to check that loading the plug-in puts a prefix on GrindAbility.SetToLine and logs a
 * message, and that Host.Grind leaves the expected grind state for each move style. The static
 * constructor redirects console output before the one shared load, so the log test can read what
 * Awake printed.
 */
using System;
using System.IO;
using HarmonyLib;
using Reptile;
using UnityEngine;
using Xunit;
using static Reptile.MoveStyle;

public class GrindTests
{
	static readonly StringWriter log = new StringWriter();

	static GrindTests()
	{
		Console.SetOut(log);
		Host.Load();
	}

	[Fact]
	public void AwakePatchesSetToLineAndLogs()
	{
		Assert.Contains(Harmony.GetPatchInfo(typeof(GrindAbility).GetMethod("SetToLine")).Prefixes, patch => patch.PatchMethod.Name == "GriTAPatchPreFix");
		Assert.Contains("Soap Shoes successfully switched with Converse", log.ToString());
	}

	[Fact]
	public void OnFootNeverAttaches()
	{
		var grind = Host.Grind(ON_FOOT, ON_FOOT);
		Assert.Null(grind.grindLine);
		Assert.Null(grind.trickReset);
	}

	[Theory]
	[InlineData(SKATEBOARD, SKATEBOARD, "skateboard", 2f, false)]
	[InlineData(SPECIAL_SKATEBOARD, SPECIAL_SKATEBOARD, "skateboard", 2f, false)]
	[InlineData(INLINE, INLINE, "inline", 1f, true)]
	[InlineData(BMX, BMX, "bmx", 3f, false)]
	[InlineData(SKATEBOARD, BMX, "bmx", 3f, false)]
	public void GearAttachesWithItsOwnTablesAfterSwitchingToEquipped(MoveStyle style, MoveStyle equipped, string gear, float duration, bool boosting)
	{
		var grind = Host.Grind(style, equipped, (player, rail) => player.boosting = boosting);
		Assert.Equal(equipped, grind.p.moveStyle);
		// Boosting takes the player's boostSpeed of 12; otherwise the speed is the forward speed,
		// velocity (8,0,0) dotted with dir (1,0,0), which gives 8.
		Assert.Equal(boosting ? 12f : 8f, grind.speed);
		Assert.Equal(gear + "StartTrickNames", grind.startTrickNames[0]);
		Assert.Equal(gear + "TrickNames", grind.trickNames[0]);
		Assert.Equal(duration, grind.trickStandardDuration);
		// The start position (3,1,0) is snapped onto the rail running from the origin to (10,0,0),
		// which drops the height and gives (3,0,0).
		Assert.Equal(new Vector3(3f, 0f, 0f), grind.p.tf.position);
		Assert.Equal(new[] { AudioClipID.GrindOn, AudioClipID.GrindLoopOn }, grind.p.AudioManager.played);
		Assert.Equal(new Vector3(1f, 0f, 0f), grind.p.rotation.forward);
		Assert.Equal(style != equipped, grind.trickReset);
	}

	[Fact]
	public void PoleNormalIsReversedFlattenedDirectionAndEnemyRailIsMarked()
	{
		var enemy = new EnemyGrindLine();
		var grind = Host.Grind(BMX, BMX, (player, rail) => { rail.isPole = true; rail.attachedToEnemyGrindLine = enemy; player.dir = new Vector3(2f, 1f, 0f); });
		// The direction (2,1,0) flattened against the up normal is (2,0,0), which normalizes to
		// (1,0,0) and reverses to (-1,0,0).
		Assert.Equal(new Vector3(-1f, 0f, 0f), grind.normal);
		Assert.Same(enemy, grind.grindingOnEnemy);
		Assert.True(enemy.BeingGrindedByPlayer);
	}
}
