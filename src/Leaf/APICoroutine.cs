using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Leaf {
	public class APICoroutine : MonoBehaviour {

		public void Init(string url, WWWForm form, Action<Dictionary<string, object>> onSuccess, Action<string> onFailure) {
			this.StartCoroutine(this.Post(url, form, onSuccess, onFailure));
		}

		/// <summary>
		/// Destroys its GameObject before calling back. A reply with "e" fails with that error code; no reply fails
		/// with ERROR_CODE_9999.
		/// </summary>
		IEnumerator Post(string url, WWWForm form, Action<Dictionary<string, object>> onSuccess, Action<string> onFailure) {
			WWW www = new WWW(url, form);
			yield return www;

			GameObject.Destroy(this.gameObject);
			if (!string.IsNullOrEmpty(www.error)) {
				onFailure("ERROR_CODE_9999");
				yield break;
			}

			Dictionary<string, object> dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(www.text);
			if (dict.ContainsKey("e")) {
				onFailure(dict["e"].ToString());
			} else {
				onSuccess(dict);
			}
		}
	}
}
