/*
 * Drives the loader menu: Start stores the loader version, sets Loaddll's cache path, and
 * refreshes the assembly address from the server. The handlers quit, open the home page, or pick
 * single or multi player.
 */
using UnityEngine;
using System.Collections;

namespace loader {
	public class Main : MonoBehaviour {
		public static string homeUrl = "http://cs.gamehome.example/";
		public static string dllUrl = "http://203.0.113.10/supersoldier/resources/dll";

		static int LoaderVersion = 3;

		// Use this for initialization
		IEnumerator Start() {
			PlayerPrefs.SetInt("LoaderVersion", LoaderVersion);
			Loaddll.init();
			// The saved address stays in use whenever the server request below fails.
			dllUrl = PlayerPrefs.GetString("dllUrl", Main.dllUrl);
			WWW www = new WWW(homeUrl + "dllUrl.php");
			yield return www;
			if (string.IsNullOrEmpty(www.error)) {
				dllUrl = www.text.Trim();
				PlayerPrefs.SetString("dllUrl", dllUrl);
			}
		}

		public void exit() {
			Application.Quit();
		}
		public void home() {
			Application.OpenURL(homeUrl);
		}
		public void single() {
			PlayerPrefs.SetString("singlePlayer", "true");
			Loaddll.loadDll();
		}
		public void mut() {
			PlayerPrefs.SetString("singlePlayer", "false");
			Application.LoadLevel("firstloader");
		}
	}
}
