using UnityEngine;
using System.Collections.Generic;
using Leaf.Data;
using Leaf;

/// <summary>
/// Sends the stored social-network id as "f"; the server answers with a new auth for it.
/// </summary>
public class SignUpAPI {

	const string PATH = "/Leaf/WS/FBSignUp.php";

	public static void SignUp(System.Action<Dictionary<string, object>> onSuccess, System.Action<string> onFailure) {
		WWWForm form = new WWWForm();
		form.AddField("f", PlayerDataDynamic.Instance.facebookID);

		GameObject go = new GameObject("APICoroutine");
		APICoroutine apiCoroutine = go.AddComponent<APICoroutine>();
		apiCoroutine.Init(URLPath.API_ROOT_PATH + PATH, form, onSuccess, onFailure);
	}
}
