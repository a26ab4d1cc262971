/*
 * Translates UI labels to Chinese when the system language is Chinese: Awake fills a shared table
 * keyed by lowercase English, then Start passes every scene Text through t.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace loader {
	public class Lan : MonoBehaviour {
		static Dictionary<string, string> cn = new Dictionary<string, string>();

		void Awake() {
			cn["cs hero"] = "反恐英雄";
			cn["multi player"] = "多人游戏";
			cn["single player"] = "单人游戏";
			cn["exit"] = "退出";
			cn["home"] = "主页";
			cn["loading..."] = "下载中...";
		}
		void Start() {
			Text[] texts = FindObjectsOfType<Text>();
			foreach (Text t in texts) {
				t.text = Lan.t(t.text);
			}
		}
	
		public static string t(string s) {
			// The key is lowercased, so "Exit" still matches; a miss returns the original string.
			string ss = s.ToLower();
			switch (Application.systemLanguage) {
				case SystemLanguage.Chinese:
				case SystemLanguage.ChineseSimplified:
					if (cn.ContainsKey(ss)) {
						return cn[ss];
					}
					break;
			}
			return s;
		}
	}
}
