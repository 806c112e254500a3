// Stand-in for the Unity player's own loop: not Unity's code. The host (example/) builds a scene's
// objects, then runs frames: Start once, FixedUpdate, Update, then the Invoke calls and coroutines
// that are due; time moves on 0.02 s a frame. A scene asked for is built at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		public class Pending {
			public MonoBehaviour behaviour;
			public string method;
			public IEnumerator routine;
			public float due, rate;
		}

		public static List<GameObject> objects = new List<GameObject>();
		public static Action<string> build;
		public static string loading;
		static List<Pending> pending = new List<Pending>();

		public static void Schedule(Pending call) => pending.Add(call);

		public static void Call(MonoBehaviour behaviour, string methodName, object value = null) {
			MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) {
				return;
			}
			object result = method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
			if (result is IEnumerator routine) {
				Resume(new Pending { behaviour = behaviour, routine = routine });
			}
		}

		static void Resume(Pending call) {
			if (call.routine.MoveNext()) {
				// Any yield other than WaitForSeconds, including a nested coroutine, only waits
				// one frame here, unlike Unity, which runs nested coroutines.
				call.due = Time.time + (call.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
				pending.Add(call);
			}
		}

		static IEnumerable<MonoBehaviour> Active() {
			foreach (GameObject o in objects.ToList()) {
				foreach (MonoBehaviour behaviour in o.components.OfType<MonoBehaviour>().ToList()) {
					if (o.activeSelf && behaviour.enabled) {
						yield return behaviour;
					}
				}
			}
		}

		public static void Starts() {
			foreach (MonoBehaviour behaviour in Active()) {
				if (!behaviour.started) {
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
		}

		public static void Frame() {
			Starts();
			foreach (MonoBehaviour behaviour in Active()) {
				Call(behaviour, "FixedUpdate");
			}
			foreach (MonoBehaviour behaviour in Active()) {
				Call(behaviour, "Update");
			}
			foreach (Pending call in pending.ToList()) {
				// Pending calls on an inactive object are kept and resumed once it is active
				// again. Unity stops a deactivated object's coroutines instead.
				if (call.due > Time.time + 0.001f || !call.behaviour.gameObject.activeSelf) {
					continue;
				}
				pending.Remove(call);
				if (call.routine != null) {
					Resume(call);
				}
				else {
					Call(call.behaviour, call.method);
					if (call.rate > 0) {
						call.due += call.rate;
						pending.Add(call);
					}
				}
			}
			Time.frameCount++;
			Input.pressed.Clear();
			if (loading != null) {
				string scene = loading;
				loading = null;
				Load(scene);
			}
		}

		public static void Load(string scene) {
			objects.Clear();
			pending.Clear();
			build(scene);
		}
	}
}
