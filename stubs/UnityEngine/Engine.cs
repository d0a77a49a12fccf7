// Stand-in for the Unity engine: the host's side of it, the scene, the frame loop and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 0.02f;
		public static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static int frame;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float wakeAt;
			public Coroutine handle = new Coroutine();
		}

		// A new, empty scene on a fresh device.
		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			started.Clear();
			frame = 0;
			Time.time = 0;
			PlayerPrefs.values.Clear();
			Application.loadedLevelName = null;
			Application.platform = default;
			Input.heldKeys.Clear();
		}

		public static void Run(float seconds)
		{
			for (int frames = (int)MathF.Round(seconds / Step); frames > 0; frames--) Frame();
		}

		public static void Frame()
		{
			frame++;
			Time.time = frame * Step;
			Send("Start");
			Send("FixedUpdate");
			Send("Update");
			foreach (Routine routine in routines.ToList())
				if (routine.owner == null) routines.Remove(routine);
				else if (routine.frame < frame && Time.time >= routine.wakeAt && routine.body.Current is not Coroutine { done: false }) Advance(routine);
		}

		// Start goes once to each behaviour, before its first Update; inactive objects and disabled
		// behaviours get nothing.
		static void Send(string message)
		{
			foreach (GameObject gameObject in objects.ToList())
				foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
					if (gameObject.active && behaviour.enabled && behaviour != null && started.Contains(behaviour) != (message == "Start"))
					{
						started.Add(behaviour);
						behaviour.Call(message, null);
					}
		}

		// Runs to the first yield at once; a WaitForSeconds resumes once its time has passed, any other
		// yield on the next frame, a yielded Coroutine once it has ended (at once if it already has).
		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			var routine = new Routine { owner = owner, body = body };
			Advance(routine);
			return routine.handle;
		}

		static void Advance(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				routines.Remove(routine);
				routine.handle.done = true;
				return;
			}
			if (routine.body.Current is Coroutine { done: true })
			{
				Advance(routine);
				return;
			}
			routine.frame = frame;
			routine.wakeAt = routine.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
			if (!routines.Contains(routine)) routines.Add(routine);
		}
	}
}
