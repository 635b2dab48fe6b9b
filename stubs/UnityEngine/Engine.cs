// Stand-in for Unity's services that the game calls: assets, saved preferences, time, audio, the web and the device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// The stand-in's own frame loop, which Unity runs by itself.
	/// </summary>
	public static class Engine {
		internal static List<GameObject> gameObjects = new List<GameObject>();

		/// <summary>
		/// Calls Start once on each live MonoBehaviour that has not started, then Update on each.
		/// </summary>
		public static void RunFrame() {
			MonoBehaviour[] behaviours = Object.FindObjectsOfType<MonoBehaviour>();
			foreach (MonoBehaviour behaviour in behaviours.Where(behaviour => behaviour != null && !behaviour.started)) {
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in behaviours) {
				if (behaviour != null) {
					Call(behaviour, "Update");
				}
			}
		}

		internal static MethodInfo Method(object target, string methodName) {
			return target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		internal static void Call(object target, string methodName) {
			Method(target, methodName)?.Invoke(target, null);
		}
	}

	/// <summary>
	/// Reads Resources/ beside the program: a .txt is a TextAsset, a .wav an AudioClip, a .prefab one component
	/// class name a line.
	/// </summary>
	public static class Resources {
		public static Object Load(string path) {
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string name = Path.GetFileName(path);
			if (File.Exists(file + ".txt")) {
				return new TextAsset { name = name, text = File.ReadAllText(file + ".txt") };
			}
			if (File.Exists(file + ".wav")) {
				return new AudioClip { name = name };
			}
			if (File.Exists(file + ".prefab")) {
				return new Prefab { name = name, componentTypeNames = File.ReadAllLines(file + ".prefab") };
			}
			return null;
		}

		public static T Load<T>(string path) where T : Object {
			return Load(path) as T;
		}
	}

	/// <summary>
	/// Keeps its values in PlayerPrefs.txt beside the program, one "key tab value" a line, so a restart keeps them.
	/// </summary>
	public static class PlayerPrefs {
		static readonly string FILE = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values {
			get {
				if (values == null) {
					values = File.Exists(FILE) ? File.ReadAllLines(FILE).Select(line => line.Split('\t', 2)).ToDictionary(pair => pair[0], pair => pair[1]) : new Dictionary<string, string>();
				}
				return values;
			}
		}

		static void Save() {
			File.WriteAllLines(FILE, Values.Select(pair => pair.Key + "\t" + pair.Value));
		}

		public static int GetInt(string key, int defaultValue = 0) {
			return Values.ContainsKey(key) ? int.Parse(Values[key]) : defaultValue;
		}

		public static void SetInt(string key, int value) {
			SetString(key, value.ToString());
		}

		public static string GetString(string key, string defaultValue = "") {
			return Values.ContainsKey(key) ? Values[key] : defaultValue;
		}

		public static void SetString(string key, string value) {
			Values[key] = value;
			Save();
		}

		public static void DeleteKey(string key) {
			Values.Remove(key);
			Save();
		}

		public static void DeleteAll() {
			Values.Clear();
			Save();
		}
	}

	public static class Mathf {
		public static int Clamp(int value, int min, int max) {
			return Math.Clamp(value, min, max);
		}
	}

	public static class Time {
		public static float timeScale = 1;
	}

	/// <summary>
	/// Only records its clip, loop and playing state.
	/// </summary>
	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play() {
			this.isPlaying = true;
		}

		public void Stop() {
			this.isPlaying = false;
		}
	}

	public static class Handheld {
		public static void Vibrate() {
			Console.WriteLine("Handheld.Vibrate");
		}
	}

	public class WWWForm {
		internal Dictionary<string, string> fields = new Dictionary<string, string>();

		public void AddField(string fieldName, string value) {
			this.fields[fieldName] = value;
		}
	}

	/// <summary>
	/// Posts the form over HTTP and waits for the reply; error is set when no good reply comes.
	/// </summary>
	public class WWW {
		static readonly HttpClient client = new HttpClient();
		public string text;
		public string error;

		public WWW(string url, WWWForm form) {
			try {
				HttpResponseMessage response = client.PostAsync(url, new FormUrlEncodedContent(form.fields)).Result;
				this.text = response.Content.ReadAsStringAsync().Result;
				if (!response.IsSuccessStatusCode) {
					this.error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			} catch (Exception e) {
				this.error = e.Message;
			}
		}
	}
}

namespace UnityEngine.UI {
	/// <summary>
	/// Its text is what a window shows.
	/// </summary>
	public class Text : Component {
		public string text = string.Empty;
	}
}
