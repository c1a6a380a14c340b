// Plain stand-ins for the host, written from what src/ calls: the Unity engine (real vector math), the BepInEx mod loader
// (its Harmony fork's PatchAll handed on to Lib.Harmony) and the game.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
    /// <summary>
    /// Unity's bool conversion also gives false for a destroyed object; this stub only tests for
    /// null.
    /// </summary>
    public class Object { public static implicit operator bool(Object o) => o is object; }
    public class MonoBehaviour : Object { }
    public class Transform { public Vector3 position; }
    public class AudioSource { }
    public class Animator { public void SetFloat(int id, float value) { } }

    public static class Mathf { public static float Max(float a, float b) => Math.Max(a, b); }

    public struct Vector2 { public static Vector2 zero => new Vector2(); }

    public struct Vector3
    {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 zero => new Vector3();
	public static Vector3 up => new Vector3(0f, 1f, 0f);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1f;
	public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
	public float magnitude => (float)Math.Sqrt(Dot(this, this));
	/// <summary>
	/// Unity returns the zero vector for a vector too short to normalize; this stub divides by the
	/// magnitude, so a zero vector gives NaN components.
	/// </summary>
	public Vector3 normalized => this * (1f / magnitude);
	public static Vector3 ProjectOnPlane(Vector3 v, Vector3 n) => v - n * (Dot(v, n) / Dot(n, n));
    }

    public struct Quaternion
    {
	public Vector3 forward;
	/// <summary>
	/// Unity builds a full rotation from both vectors, and its Quaternion holds x, y, z and w
	/// rather than a forward field; this stub only stores the forward vector and ignores up.
	/// </summary>
	public static Quaternion LookRotation(Vector3 forward, Vector3 up) => new Quaternion { forward = forward };
    }
}

namespace BepInEx
{
    public class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }
    public class BepInProcess : Attribute { public BepInProcess(string processName) { } }
    /// <summary>
    /// BepInEx hands log messages to its registered listeners; this stub writes them to the console
    /// with an [Info] prefix.
    /// </summary>
    public class ManualLogSource { public void LogInfo(object data) => Console.WriteLine("[Info] " + data); }
    public class BaseUnityPlugin : MonoBehaviour { protected ManualLogSource Logger = new ManualLogSource(); }
}

namespace HarmonyLib
{
    public static class HarmonyExtensions { public static void PatchAll(this Harmony harmony, Type type) => harmony.CreateClassProcessor(type).Patch(); }
}

namespace Reptile
{
    public enum MoveStyle { ON_FOOT, SKATEBOARD, SPECIAL_SKATEBOARD, INLINE, BMX }
    public enum AudioClipID { GrindOn, GrindLoopOn }
    public class GrindNode { public Vector3 position; }
    public class EnemyGrindLine : UnityEngine.Object { public bool BeingGrindedByPlayer; }
    public class Stats { public float grindSpeed; }

    public class AudioManager
    {
	public List<AudioClipID> played = new List<AudioClipID>();
	public void PlaySfxGameplay(object sfx, AudioClipID clip, AudioSource source, float delay) => played.Add(clip);
	public void PlaySfxGameplayLooping(object sfx, AudioClipID clip, AudioSource source, float delay, float fade) => played.Add(clip);
    }

    public class Motor
    {
	public Transform tf = new Transform();
	public void HaveCollision(bool on) { }
	public void SetPositionTeleport(Vector3 position) => tf.position = position;
    }

    public class Player : MonoBehaviour
    {
	public MoveStyle moveStyle, moveStyleEquipped;
	public Stats stats = new Stats();
	public bool boosting;
	public float boostSpeed;
	public Vector3 dir, velocity;
	public Quaternion rotation;
	public Motor motor = new Motor();
	public Transform tf => motor.tf;
	public AudioManager AudioManager = new AudioManager();
	public AudioSource playerOneShotAudioSource, playerGrindLoopAudioSource;
	public Animator anim = new Animator();
	public bool usingEquippedMovestyle => moveStyle == moveStyleEquipped;
	public void SwitchToEquippedMovestyle(bool set, bool doAirTrick, bool showEffect, bool forceSwitch) => moveStyle = moveStyleEquipped;
	public float GetForwardSpeed() => Vector3.Dot(velocity, dir);
	public void ForceUnground(bool resetVisual) { }
	public void SetVelocity(Vector3 v) => velocity = v;
	public void ResetVisualRot() { }
	public void ActivateAbility(GrindAbility ability) { }
	public void SetRotHard(Quaternion rot) => rotation = rot;
    }

    public class GrindLine : UnityEngine.Object
    {
	public GrindNode start = new GrindNode(), end = new GrindNode();
	public EnemyGrindLine attachedToEnemyGrindLine;
	public object Path, sfxCollection;
	public bool isPole;
	Vector3 Along => (end.position - start.position).normalized;
	public Vector3 GetLineDir(Vector3 dir) => Vector3.Dot(dir, Along) < 0f ? Along * -1f : Along;
	public GrindNode GetNextNode(Vector3 dir) => Vector3.Dot(dir, Along) < 0f ? start : end;
	public Vector3 SnapPosToLine(Vector3 pos) => start.position + Along * Vector3.Dot(pos - start.position, Along);
	public float GetRelativePosOnLine(Vector3 pos, GrindNode next) => (pos - start.position).magnitude / (end.position - start.position).magnitude;
	public float GetRelativePosOnLine(Vector3 pos, Vector3 dir) => GetRelativePosOnLine(pos, end);
	public Vector3 GetNormalAtPos(Vector3 pos) => Vector3.up;
    }

    public class GrindAbility
    {
	public Player p;
	public GrindLine grindLine;
	public object lastPath;
	public GrindNode nextNode;
	public EnemyGrindLine grindingOnEnemy;
	public string[] startTrickNames, trickNames, trickingStartTrickNames, trickingTrickNames, skateboardStartTrickNames, skateboardTrickNames, inlineStartTrickNames, inlineTrickNames, bmxStartTrickNames, bmxTrickNames;
	public float timeSinceLastNode, speedTarget, speed, posOnLine, grindTiltBufferTimer, trickStandardDuration, trickingTrickDuration, skateboardTrickDuration, bmxTrickDuration;
	public bool justFollowNodes, softCornerBoost;
	public bool? trickReset;
	public int grindBoostHash;
	public Vector2 grindTilt, grindTiltBuffer;
	public Vector3 normal, preGrindDir;
	public Vector3 GetPlayerDirForLine(GrindLine line) => p.dir;
	public void StartGrindTrick(bool first, bool reset) => trickReset = reset;
	// The game's method that the prefix replaces: here it only attaches the player.
	public void SetToLine(GrindLine setGrindLine) => grindLine = setGrindLine;
    }
}
