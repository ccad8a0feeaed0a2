// Stand-in for the engine's player loop and trigger messages: plays frames of Time.deltaTime and
// delivers OnTriggerEnter / OnTriggerExit, as the engine would while a scene is played.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Host {
		internal static List<GameObject> objects = new List<GameObject>();
		internal static double time;

		// Starts an empty scene.
		public static void Reset() {
			objects.Clear();
			time = 0;
			Input.mouseButtons = new bool[3];
			Input.mousePosition = new Vector3();
		}

		// One frame: Start for scripts newly enabled and active, Update, then the invokes due.
		public static void Frame() {
			time += Time.deltaTime;
			foreach (MonoBehaviour b in Running()) {
				if (!b.started) {
					b.started = true;
					Send(b, "Start");
				}
			}
			foreach (MonoBehaviour b in Running()) {
				Send(b, "Update");
			}
			foreach (MonoBehaviour b in Scripts(objects).ToList()) {
				foreach (Invocation i in b.invokes.ToList()) {
					if (i.due <= time + 1e-6) {
						i.due += i.rate;
						Send(b, i.method);
					}
				}
			}
		}

		public static void Play(float seconds) {
			for (int n = (int)System.Math.Round(seconds / Time.deltaTime); n > 0; n--) {
				Frame();
			}
		}

		public static void Enter(Collider col, GameObject zone) { Trigger(col, zone, "OnTriggerEnter"); }
		public static void Exit(Collider col, GameObject zone) { Trigger(col, zone, "OnTriggerExit"); }

		static void Trigger(Collider col, GameObject zone, string message) {
			if (zone.active && zone.GetComponent<Collider>().enabled) {
				foreach (MonoBehaviour b in zone.components.OfType<MonoBehaviour>()) {
					Send(b, message, col);
				}
			}
		}

		static IEnumerable<MonoBehaviour> Scripts(List<GameObject> from) {
			return from.SelectMany(o => o.components.OfType<MonoBehaviour>());
		}

		static List<MonoBehaviour> Running() {
			return Scripts(objects.Where(o => o.active).ToList()).Where(b => b.enabled).ToList();
		}

		static void Send(MonoBehaviour b, string method, params object[] args) {
			b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, args);
		}
	}
}
