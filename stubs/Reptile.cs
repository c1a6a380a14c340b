// Plain stand-in for the game's own types, written from what src/ calls: a player, its grind ability and a straight rail.
using System.Collections.Generic;
using UnityEngine;

namespace Reptile
{
    public enum MoveStyle { ON_FOOT, SKATEBOARD, SPECIAL_SKATEBOARD, INLINE, BMX }
    public enum AudioClipID { GrindOn, GrindLoopOn }
    public class SfxCollection { }
    public class GrindPath { }
    public class GrindNode { public Vector3 position; }
    public class EnemyGrindLine : Object { public bool BeingGrindedByPlayer; }
    public class Stats { public float grindSpeed; }
    public class Ability { }

    public class AudioManager
    {
	public List<AudioClipID> played = new List<AudioClipID>();
	public void PlaySfxGameplay(SfxCollection sfx, AudioClipID clip, AudioSource source, float delay) => played.Add(clip);
	public void PlaySfxGameplayLooping(SfxCollection sfx, AudioClipID clip, AudioSource source, float delay, float fade) => played.Add(clip);
    }

    public class Motor
    {
	public Transform tf = new Transform();
	public bool collision = true;
	public void HaveCollision(bool on) => collision = on;
	public void SetPositionTeleport(Vector3 position) => tf.position = position;
    }

    public class Player : MonoBehaviour
    {
	public MoveStyle moveStyle, moveStyleEquipped;
	public Stats stats = new Stats();
	public bool boosting, grounded = true;
	public float boostSpeed;
	public Vector3 dir, velocity;
	public Quaternion rotation;
	public Motor motor = new Motor();
	public Transform tf => motor.tf;
	public AudioManager AudioManager = new AudioManager();
	public AudioSource playerOneShotAudioSource = new AudioSource(), playerGrindLoopAudioSource = new AudioSource();
	public Animator anim = new Animator();
	public Ability ability;
	public bool usingEquippedMovestyle => moveStyle == moveStyleEquipped;
	public void SwitchToEquippedMovestyle(bool set, bool doAirTrick, bool showEffect, bool forceSwitch) => moveStyle = moveStyleEquipped;
	public float GetForwardSpeed() => Vector3.Dot(velocity, dir);
	public void ForceUnground(bool resetVisual) => grounded = false;
	public void SetVelocity(Vector3 v) => velocity = v;
	public void ResetVisualRot() { }
	public void ActivateAbility(Ability a) => ability = a;
	public void SetRotHard(Quaternion rot) => rotation = rot;
    }

    // A straight rail from start to end.
    public class GrindLine : Object
    {
	public GrindNode start = new GrindNode(), end = new GrindNode();
	public GrindPath Path = new GrindPath();
	public EnemyGrindLine attachedToEnemyGrindLine;
	public SfxCollection sfxCollection = new SfxCollection();
	public bool isPole;
	Vector3 Along => (end.position - start.position).normalized;
	public Vector3 GetLineDir(Vector3 dir) => Vector3.Dot(dir, Along) < 0f ? Along * -1f : Along;
	public GrindNode GetNextNode(Vector3 dir) => Vector3.Dot(dir, Along) < 0f ? start : end;
	public Vector3 SnapPosToLine(Vector3 pos) => start.position + Along * Vector3.Dot(pos - start.position, Along);
	public float GetRelativePosOnLine(Vector3 pos, GrindNode next) => (pos - start.position).magnitude / (end.position - start.position).magnitude;
	public float GetRelativePosOnLine(Vector3 pos, Vector3 dir) => GetRelativePosOnLine(pos, GetNextNode(dir));
	public Vector3 GetNormalAtPos(Vector3 pos) => Vector3.up;
    }

    public class GrindAbility : Ability
    {
	public Player p;
	public GrindLine grindLine;
	public GrindPath lastPath;
	public GrindNode nextNode;
	public EnemyGrindLine grindingOnEnemy;
	public string[] startTrickNames, trickNames, trickingStartTrickNames, trickingTrickNames, skateboardStartTrickNames, skateboardTrickNames, inlineStartTrickNames, inlineTrickNames, bmxStartTrickNames, bmxTrickNames;
	public float timeSinceLastNode, speedTarget, speed, posOnLine, grindTiltBufferTimer, trickStandardDuration, trickingTrickDuration, skateboardTrickDuration, bmxTrickDuration;
	public bool justFollowNodes, softCornerBoost, trickStarted, trickReset;
	public int grindBoostHash;
	public Vector2 grindTilt, grindTiltBuffer;
	public Vector3 normal, preGrindDir;
	public Vector3 GetPlayerDirForLine(GrindLine line) => p.dir;
	public void StartGrindTrick(bool first, bool reset) { trickStarted = true; trickReset = reset; }
	// The game's own method, which the plug-in's prefix replaces: here it only attaches the player.
	public void SetToLine(GrindLine setGrindLine) => grindLine = setGrindLine;
    }
}
