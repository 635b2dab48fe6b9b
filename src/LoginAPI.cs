/*
 * Posts the stored Facebook ID as field f and the auth as field a to the FBLogin endpoint under
 * API_ROOT_PATH; each call creates a new APICoroutine object that runs the request and receives
 * both callbacks.
 */
using UnityEngine;
using System.Collections.Generic;
using Leaf.Data;
using Leaf;
using Leaf.API;

public class LoginAPI {

	const string PATH = "/Leaf/WS/FBLogin.php";

	public static void Login(System.Action<Dictionary<string, object>> onSuccess, System.Action<string> onFailure) {
		WWWForm form = new WWWForm();
        form.AddField("f", PlayerDataDynamic.Instance.facebookID);
        form.AddField("a", PlayerDataDynamic.Instance.auth);

        GameObject go = new GameObject("APICoroutine");
		APICoroutine apiCoroutine = go.AddComponent<APICoroutine>();
		apiCoroutine.Init(URLPath.API_ROOT_PATH + PATH, form, onSuccess, onFailure);
	}
}
