// Stand-in for the Unity engine (not Unity's code): the frame loop, coroutines, destroys and scene
// loads, and the few calls that the host program (example/) uses to build scenes and run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> routines = new List<Coroutine>();
		internal static List<Object> doomed = new List<Object>();
		internal static bool loading;
		internal static int sceneToLoad = -1;
		internal static KeyCode keyDown;

		// Builds the objects of scene i; the host sets it.
		public static Action<int> SceneBuilder;

		// What Application.Quit does; the host may replace it.
		public static Action OnQuit = () => Environment.Exit(0);

		public static IEnumerable<GameObject> Objects
		{
			get { return objects.ToArray(); }
		}

		// A new world: every object goes, kept ones too, and the prefs are read again at first use.
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
				DestroyNow(go);
			routines.Clear();
			doomed.Clear();
			sceneToLoad = -1;
			keyDown = KeyCode.None;
			Time.timeScale = 1f;
			PlayerPrefs.values = null;
		}

		public static void PressKey(KeyCode key)
		{
			keyDown = key;
		}

		// One frame: Start, Update, coroutines, then deferred destroys and the scene load.
		public static void Frame()
		{
			Coroutine[] waiting = routines.ToArray();
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (!behaviour.started && Live(behaviour))
				{
					Awake(behaviour);
					behaviour.started = true;
					Call(behaviour, "Start", null);
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour.started && Live(behaviour))
					Call(behaviour, "Update", null);
			}
			foreach (Coroutine routine in waiting)
			{
				routine.wait -= Time.deltaTime;
				if (routine.owner != null && routine.owner.destroyed)
					routines.Remove(routine);
				else if (routine.wait <= 0f)
					Step(routine);
			}
			keyDown = KeyCode.None;
			foreach (Object obj in doomed.ToArray())
				DestroyNow(obj);
			doomed.Clear();
			if (sceneToLoad >= 0)
				Load();
		}

		static void Load()
		{
			int scene = sceneToLoad;
			sceneToLoad = -1;
			foreach (GameObject go in objects.ToArray())
			{
				if (go.transform.parent == null && !go.kept)
					DestroyNow(go);
			}
			loading = true;
			SceneBuilder(scene);
			loading = false;
			foreach (MonoBehaviour behaviour in Behaviours())
				Awake(behaviour);
		}

		static MonoBehaviour[] Behaviours()
		{
			return objects.ToArray().SelectMany(go => go.GetComponents<MonoBehaviour>()).ToArray();
		}

		static bool Live(MonoBehaviour behaviour)
		{
			return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		internal static void Awake(Component component)
		{
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null && !behaviour.awoken && !loading && behaviour.gameObject.activeInHierarchy)
			{
				behaviour.awoken = true;
				Call(behaviour, "Awake", null);
			}
		}

		internal static void AwakeTree(GameObject go)
		{
			foreach (Component component in go.components.ToArray())
				Awake(component);
			foreach (Transform child in go.transform)
				AwakeTree(child.gameObject);
		}

		// Calls a script's method by name, any access; an exception is printed and play goes on.
		internal static bool Call(MonoBehaviour behaviour, string method, object value)
		{
			MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null)
				return false;
			try
			{
				info.Invoke(behaviour, info.GetParameters().Length == 0 ? null : new object[] { value });
			}
			catch (Exception e)
			{
				Debug.Log("Error: " + (e.InnerException ?? e));
			}
			return true;
		}

		internal static Coroutine Run(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
			routines.Add(coroutine);
			Step(coroutine);
			return coroutine;
		}

		static void Step(Coroutine coroutine)
		{
			bool more = false;
			try
			{
				more = coroutine.routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.Log("Error: " + e);
			}
			// Any yielded value other than WaitForSeconds waits just one frame in this stub, so a
			// yielded nested coroutine or enumerator is not waited on, unlike Unity, which waits
			// for it to finish.
			WaitForSeconds wait = more ? coroutine.routine.Current as WaitForSeconds : null;
			coroutine.wait = wait == null ? 0f : wait.seconds;
			if (!more)
				routines.Remove(coroutine);
		}

		internal static IEnumerator DestroyLater(Object obj, float t)
		{
			yield return new WaitForSeconds(t);
			DestroyNow(obj);
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj == null || obj.destroyed)
				return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				// A destroyed component gets no OnDestroy call in this stub, unlike Unity, which
				// calls it on a destroyed script that had awoken.
				obj.destroyed = true;
				((Component)obj).gameObject.components.Remove((Component)obj);
				return;
			}
			foreach (Transform child in go.transform)
				DestroyNow(child.gameObject);
			go.transform.parent = null;
			foreach (MonoBehaviour behaviour in go.GetComponents<MonoBehaviour>())
			{
				if (behaviour.awoken)
					Call(behaviour, "OnDestroy", null);
			}
			foreach (Component component in go.components)
				component.destroyed = true;
			go.destroyed = true;
			objects.Remove(go);
		}

		// A deep copy: the object, its components with their field values, and its children.
		internal static GameObject Copy(GameObject original)
		{
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.self = original.self;
			copy.transform.position = original.transform.position;
			foreach (Component component in original.components.Skip(1))
			{
				// Field values are copied shallowly, so a field holding one of the original's own
				// components or children still points at the original, unlike Unity's Instantiate,
				// which points such references at the copy.
				Component clone = (Component)component.ShallowCopy();
				clone.gameObject = copy;
				MonoBehaviour behaviour = clone as MonoBehaviour;
				if (behaviour != null)
					behaviour.awoken = behaviour.started = false;
				copy.components.Add(clone);
			}
			foreach (Transform child in original.transform)
				Copy(child.gameObject).transform.parent = copy.transform;
			return copy;
		}
	}
}
