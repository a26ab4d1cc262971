// Stand-in for the game's dll that the loader downloads.
using UnityEngine;

namespace TPS {
	public class Loader : MonoBehaviour {
		void Start() {
			Debug.Log("TPS.Loader started, singlePlayer " + PlayerPrefs.GetString("singlePlayer", ""));
		}
	}
}
