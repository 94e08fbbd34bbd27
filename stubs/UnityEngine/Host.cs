// Stand-in for the Unity engine: the frame loop and coroutines. Host is a stand-in-only class: the
// player (doing Unity's player's part) builds scenes through it and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		private readonly IEnumerator routine;
		internal bool done;
		private object waitingFor;
		private long yieldedFrame;
		private double resumeAt;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal void Step()
		{
			if (!routine.MoveNext())
			{
				done = true;
				return;
			}
			waitingFor = routine.Current;
			yieldedFrame = Host.frameCount;
			if (waitingFor is WaitForSeconds wait)
				resumeAt = Time.time + wait.seconds;
		}

		/// <summary>
		/// Whether the routine goes on now: at the end of the frame for WaitForEndOfFrame, after
		/// the Updates of a later frame for anything else.
		/// </summary>
		internal bool Ready(bool endOfFrame)
		{
			if (waitingFor is WaitForEndOfFrame)
				return endOfFrame;
			if (endOfFrame || yieldedFrame >= Host.frameCount)
				return false;
			if (waitingFor is WaitForSeconds)
				return Time.time >= resumeAt - 1e-6;
			if (waitingFor is Coroutine nested)
				return nested.done;
			return true;
		}
	}

	public static class Host
	{
		public const float FrameTime = 1.0f / 60.0f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static bool loading;
		internal static long frameCount;
		internal static string levelToLoad;
		internal static bool quitRequested;

		/// <summary>
		/// Builds the named scene's objects; set by the player.
		/// </summary>
		public static Action<string> sceneBuilder;

		/// <summary>
		/// True when the last frame ended by loading a scene, whose scripts start in the next one.
		/// </summary>
		public static bool levelLoaded { get; private set; }

		/// <summary>
		/// True once Application.Quit has taken effect at the end of a frame.
		/// </summary>
		public static bool quit { get; private set; }

		/// <summary>
		/// Every live object, roots first, each followed by its children, in the order made.
		/// </summary>
		public static IEnumerable<GameObject> scene
		{
			get { return objects.Where(o => o.transform.parent == null).ToList().SelectMany(o => o.Subtree()); }
		}

		/// <summary>
		/// Ends every object (with OnDisable and OnDestroy) and clears the engine's state, so a new
		/// run starts as a fresh process would.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.Where(o => o.transform.parent == null).ToList())
				DestroyNow(go);
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			loading = false;
			frameCount = 0;
			levelToLoad = null;
			quitRequested = false;
			quit = false;
			Time.Reset();
			PlayerPrefs.Reset();
			Input.Set(null, KeyCode.None);
		}

		/// <summary>
		/// Builds a scene: its behaviours wake once all its objects stand, as when Unity loads one.
		/// </summary>
		public static void Load(string level)
		{
			loading = true;
			try
			{
				sceneBuilder(level);
			}
			finally
			{
				loading = false;
			}
			foreach (GameObject go in objects.Where(o => o.transform.parent == null).ToList())
				Wake(go);
		}

		/// <summary>
		/// Makes an object an asset (a prefab): never woken, updated or shown; Instantiate copies it.
		/// </summary>
		public static void MakePrefab(GameObject go)
		{
			foreach (GameObject part in go.Subtree())
			{
				objects.Remove(part);
				behaviours.RemoveAll(b => b.gameObject == part);
			}
		}

		internal static void Wake(GameObject root)
		{
			foreach (GameObject go in root.Subtree().ToList())
				if (go.activeInHierarchy)
					go.ActiveChanged(true);
		}

		internal static void WakeBehaviour(MonoBehaviour mb)
		{
			if (!mb.awoken)
			{
				mb.awoken = true;
				mb.Send("Awake");
			}
			if (mb.enabled && mb.gameObject.activeInHierarchy && !mb.destroyed)
				mb.Send("OnEnable");
		}

		internal static void StopCoroutines(MonoBehaviour mb)
		{
			coroutines.RemoveAll(c => c.owner == mb);
		}

		private static bool Running(MonoBehaviour mb)
		{
			return !mb.destroyed && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy;
		}

		/// <summary>
		/// One frame: input for this frame, Start for new scripts, Update, coroutines, end of
		/// frame, destroyed objects, then a level load or quit that was asked for.
		/// </summary>
		public static void Frame(Touch[] touches = null, KeyCode keyDown = KeyCode.None)
		{
			frameCount++;
			Time.Advance(FrameTime);
			Input.Set(touches, keyDown);
			foreach (MonoBehaviour mb in behaviours.ToList())
			{
				if (!mb.started && Running(mb))
				{
					mb.started = true;
					if (mb.Send("Start") is IEnumerator routine)
						mb.StartCoroutine(routine);
				}
			}
			foreach (MonoBehaviour mb in behaviours.ToList())
				if (mb.started && Running(mb))
					mb.Send("Update");
			ResumeCoroutines(false);
			ResumeCoroutines(true);
			Input.Set(null, KeyCode.None);
			while (destroyQueue.Count > 0)
			{
				List<Object> queue = destroyQueue.ToList();
				destroyQueue.Clear();
				foreach (Object obj in queue)
					DestroyNow(obj);
			}
			levelLoaded = levelToLoad != null;
			if (levelToLoad != null)
			{
				string level = levelToLoad;
				levelToLoad = null;
				foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.keptOnLoad && (o.hideFlags & HideFlags.DontSave) == 0).ToList())
					DestroyNow(go);
				Load(level);
			}
			if (quitRequested)
			{
				PlayerPrefs.Save();
				quit = true;
			}
		}

		/// <summary>
		/// Sends OnApplicationFocus to every running script, as when the app loses or gets focus.
		/// </summary>
		public static void Focus(bool focus)
		{
			foreach (MonoBehaviour mb in behaviours.ToList())
				if (Running(mb))
					mb.Send("OnApplicationFocus", focus);
		}

		private static void ResumeCoroutines(bool endOfFrame)
		{
			foreach (Coroutine coroutine in coroutines.ToList())
			{
				if (coroutine.done || !coroutines.Contains(coroutine))
					continue;
				if (!Running(coroutine.owner))
				{
					coroutines.Remove(coroutine);
					continue;
				}
				if (coroutine.Ready(endOfFrame))
					coroutine.Step();
			}
			coroutines.RemoveAll(c => c.done);
		}

		private static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
				return;
			if (obj is GameObject go)
			{
				foreach (GameObject part in go.Subtree().Reverse().ToList())
				{
					foreach (Component component in part.components.ToList())
						DestroyComponent(component);
					part.destroyed = true;
					objects.Remove(part);
				}
				go.transform.parent = null;
			}
			else if (obj is Component component)
			{
				DestroyComponent(component);
			}
			else
			{
				obj.destroyed = true;
			}
		}

		private static void DestroyComponent(Component component)
		{
			if (component is MonoBehaviour mb)
			{
				if (mb.awoken)
				{
					if (Running(mb))
						mb.Send("OnDisable");
					mb.Send("OnDestroy");
				}
				StopCoroutines(mb);
				behaviours.Remove(mb);
			}
			component.destroyed = true;
			if (!(component is Transform))
				component.gameObject.components.Remove(component);
		}
	}
}
