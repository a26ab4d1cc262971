/*
 * Loads a downloaded game assembly from bytes, attaches its TPS.Loader type to a new GameObject
 * and caches the bytes on disk. init must run first to set the cache path. loadDll uses the cache,
 * or opens the firstloader scene if none exists; Start downloads a fresh copy and opens lmain on
 * failure.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Reflection;

namespace loader {
	public class Loaddll : MonoBehaviour {
		static string dllfile;

		public static void init() {
			dllfile = Application.persistentDataPath + "/dll";
		}
		public static void loadDll() {
			if (File.Exists(dllfile)) {
				loadBytes(File.ReadAllBytes(dllfile));
			} else {
				Application.LoadLevel("firstloader");
			}
		}

		static void loadBytes(byte[] dlldata) {
			Assembly dll = Assembly.Load(dlldata);
			System.Type loaderType = dll.GetType("TPS.Loader");
			GameObject gb = new GameObject("Loader");
			gb.AddComponent(loaderType);
			File.WriteAllBytes(dllfile, dlldata);
		}

		// Use this for initialization
		IEnumerator Start() {
			string url;
			// IndexOf > 0 requires "local" after the first character; a match at index 0 uses the
			// remote address.
			if (Application.bundleIdentifier.IndexOf("local") > 0) {
				url = "http://192.168.1.3/cw3/tps/resources/dll?" + GetTimeStamp();
			} else {
				url = Main.dllUrl+"?" + GetTimeStamp();
			}
			Debug.Log(url);
			WWW www = new WWW(url);
			yield return www;
			if (!string.IsNullOrEmpty(www.error)) {
				Debug.Log("error " + www.error);
				Application.LoadLevel("lmain");
			} else {
				try {
					loadBytes((www.assetBundle.mainAsset as TextAsset).bytes);
				} catch (System.Exception ex) {
					Debug.Log(ex.Message);
					Application.LoadLevel("lmain");

				}
			}

		}
		public string GetTimeStamp() {
			// Milliseconds since the Unix epoch, appended as a query so each request's URL
			// differs.
			long milliseconds = System.Convert.ToInt64((System.DateTime.UtcNow - new System.DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds);
			return milliseconds.ToString();
		}
	}
}
