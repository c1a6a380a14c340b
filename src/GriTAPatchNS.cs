/*
 * Replaces the game's GrindAbility.SetToLine with a Harmony prefix that does the grind setup
 * itself. When the player is not on foot, it switches to the equipped movestyle if that is not
 * already in use, chooses grind speed and trick sets for the movestyle, snaps the player onto the
 * line, starts the grind audio and activates the ability. A flag recording whether that switch
 * happened is passed to StartGrindTrick at the end. Because the prefix always returns false, the
 * game's own SetToLine never runs.
 */
using HarmonyLib;
using UnityEngine;
using Reptile;
using BepInEx;

// This is just for the patching of Grind variables
namespace noshoes
{
    [BepInPlugin("info.example.noshoes", "noshoes", "4.2.0")]
    [BepInProcess("Bomb Rush Cyberfunk.exe")]
    public class GriTAPatchNS
    {
	/// <summary>
	/// Harmony runs this before SetToLine, and the bool it returns decides whether the original
	/// method runs.
	/// </summary>
	[HarmonyPatch(typeof(GrindAbility), "SetToLine")]
	[HarmonyPrefix]
	private static bool GriTAPatchPreFix(GrindAbility __instance, GrindLine setGrindLine)
	{
		// On foot, none of this setup runs, and the original is still skipped, so no grind starts.
		if (__instance.p.moveStyle != MoveStyle.ON_FOOT)
		{
		    __instance.timeSinceLastNode = 0f;
		    __instance.speedTarget = __instance.p.stats.grindSpeed;

		    // THIS CONDITIONAL STATEMENT DETERMINES IF YOU USE CONVERSE OR NOT
		    bool resetStat = false;

		    if (!__instance.p.usingEquippedMovestyle)
		    {
			// Remembered so that StartGrindTrick at the end knows a switch took place.
			resetStat = true;
			__instance.p.SwitchToEquippedMovestyle(true, false, true, true);
		    }

		    // Takes the larger of the base speed and the current forward speed; for example, when
		    // not boosting, a grindSpeed of 10 and a forward speed of 14 give 14.
		    __instance.speed = Mathf.Max(__instance.p.boosting ? __instance.p.boostSpeed : __instance.p.stats.grindSpeed, __instance.p.GetForwardSpeed());
		    __instance.startTrickNames = __instance.trickingStartTrickNames;
		    __instance.trickNames = __instance.trickingTrickNames;
		    __instance.trickStandardDuration = __instance.trickingTrickDuration;

		    // The tricking sets stay as the default for any movestyle not matched below, and
		    // inline keeps the tricking duration.
		    if (__instance.p.moveStyle == MoveStyle.SKATEBOARD || __instance.p.moveStyle == MoveStyle.SPECIAL_SKATEBOARD)
		    {
			__instance.startTrickNames = __instance.skateboardStartTrickNames;
			__instance.trickNames = __instance.skateboardTrickNames;
			__instance.trickStandardDuration = __instance.skateboardTrickDuration;
		    }
		    else if (__instance.p.moveStyle == MoveStyle.INLINE)
		    {
			__instance.startTrickNames = __instance.inlineStartTrickNames;
			__instance.trickNames = __instance.inlineTrickNames;
			__instance.trickStandardDuration = __instance.trickingTrickDuration;
		    }

		    else if (__instance.p.moveStyle == MoveStyle.BMX)
		    {
			__instance.startTrickNames = __instance.bmxStartTrickNames;
			__instance.trickNames = __instance.bmxTrickNames;
			__instance.trickStandardDuration = __instance.bmxTrickDuration;
		    }

		    // The position is read before collision is turned off and the player is teleported, so
		    // the snap uses where the player was.
		    Vector3 position = __instance.p.tf.position;
		    __instance.p.motor.HaveCollision(false);
		    __instance.p.ForceUnground(true);
		    Vector3 playerDirForLine = __instance.GetPlayerDirForLine(setGrindLine);
		    __instance.nextNode = setGrindLine.GetNextNode(playerDirForLine);
		    __instance.p.SetVelocity(Vector3.zero);
		    __instance.p.ResetVisualRot();
		    Vector3 snappedPos = setGrindLine.SnapPosToLine(position);
		    __instance.p.motor.SetPositionTeleport(snappedPos);
		    __instance.grindLine = setGrindLine;
		    __instance.lastPath = __instance.grindLine.Path;
		    // justFollowNodes measures the position against the next node instead of against the
		    // player's direction.
		    __instance.posOnLine = __instance.justFollowNodes ? __instance.grindLine.GetRelativePosOnLine(snappedPos, __instance.nextNode) : __instance.grindLine.GetRelativePosOnLine(snappedPos, playerDirForLine);
		    if (__instance.grindLine.attachedToEnemyGrindLine)
		    {
			__instance.grindingOnEnemy = __instance.grindLine.attachedToEnemyGrindLine;
			__instance.grindingOnEnemy.BeingGrindedByPlayer = true;
		    }
		    AudioManager audioManager = __instance.p.AudioManager;
		    audioManager.PlaySfxGameplay(setGrindLine.sfxCollection, AudioClipID.GrindOn, __instance.p.playerOneShotAudioSource, 0f);
		    audioManager.PlaySfxGameplayLooping(setGrindLine.sfxCollection, AudioClipID.GrindLoopOn, __instance.p.playerGrindLoopAudioSource, 0f, 0f);
		    __instance.p.anim.SetFloat(__instance.grindBoostHash, 0f);
		    __instance.grindTilt = __instance.grindTiltBuffer = Vector2.zero;
		    __instance.grindTiltBufferTimer = 0f;
		    __instance.softCornerBoost = false;
		    __instance.p.ActivateAbility(__instance);
		    __instance.normal = __instance.grindLine.GetNormalAtPos(snappedPos);
		    if (__instance.grindLine.isPole)
		    {
			// Poles get a horizontal normal that points opposite the player's facing direction,
			// instead of the line's own normal.
			__instance.normal = Vector3.ProjectOnPlane(__instance.p.dir * -1f, Vector3.up).normalized;
		    }
		    Vector3 lineDir = setGrindLine.GetLineDir(playerDirForLine);
		    __instance.preGrindDir = lineDir;
		    __instance.p.SetRotHard(Quaternion.LookRotation(lineDir, __instance.normal));

		    __instance.StartGrindTrick(true, resetStat);
		}
		return false;
	}
    }
}
