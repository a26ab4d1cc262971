// Stand-in for the Unity engine: only the members that the loader's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal static List<Object> scene = new List<Object>();

		public static T[] FindObjectsOfType<T>() {
			return scene.OfType<T>().ToArray();
		}
	}
	public class Component : Object {
	}
	public class MonoBehaviour : Component {
	}

	public class GameObject : Object {
		public GameObject(string name) {
		}
		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			scene.Add(c);
			call(c, "Awake");
			// Unity runs Start later, before the first Update, and resumes a coroutine over later
			// frames; here Start runs at once and its coroutine runs to the end.
			IEnumerator e = call(c, "Start") as IEnumerator;
			while (e != null && e.MoveNext()) {
			}
			return c;
		}
		static object call(Component c, string name) {
			MethodInfo m = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m == null ? null : m.Invoke(c, null);
		}
	}

	public enum SystemLanguage { English, Chinese, ChineseSimplified }

	public static class Application {
		public static string persistentDataPath = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "loader")).FullName;
		public static string bundleIdentifier = "com.cshero.loader";
		public static SystemLanguage systemLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "zh" ? SystemLanguage.ChineseSimplified : SystemLanguage.English;

		public static void LoadLevel(string name) {
			Player.Show(name);
		}
		public static void Quit() {
			Console.WriteLine("quit");
			Environment.Exit(0);
		}
		public static void OpenURL(string url) {
			Console.WriteLine("open " + url);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs {
		public static void SetString(string key, string value) {
			File.WriteAllText(Path.Combine(Application.persistentDataPath, key), value);
		}
		public static void SetInt(string key, int value) {
			SetString(key, value.ToString());
		}
		public static string GetString(string key, string defaultValue) {
			string file = Path.Combine(Application.persistentDataPath, key);
			return File.Exists(file) ? File.ReadAllText(file) : defaultValue;
		}
	}

	public class WWW {
		public string text, error;
		public AssetBundle assetBundle;

		/// <summary>
		/// Unity's WWW downloads in the background, but this constructor blocks until the download
		/// ends.
		/// </summary>
		public WWW(string url) {
			try {
				byte[] bytes = new HttpClient().GetByteArrayAsync(url).Result;
				text = System.Text.Encoding.UTF8.GetString(bytes);
				assetBundle = new AssetBundle { mainAsset = new TextAsset { bytes = bytes } };
			} catch (Exception ex) {
				error = ex.GetBaseException().Message;
			}
		}
	}
	public class AssetBundle : Object {
		public Object mainAsset;
	}
	public class TextAsset : Object {
		public byte[] bytes;
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text;
	}
}
