using UnityEngine;
using Leaf.API;
using Leaf.Data;

/// <summary>
/// The title page: as the scene starts, it reads the saved settings, player data and stage data.
/// </summary>
public class MainPage : MonoBehaviour {

	static MainPage Instance;

	void Awake() {
		Instance = this;
		SettingDataDynamic.Init();
		PlayerDataDynamic.Init();
		StageDataDynamic.Init();
	}

	public void OnClickFacebook() {
		FacebookAPI.Login();
	}

	public static void DestroyGameObject() {
		GameObject.Destroy(Instance.gameObject);
	}
}
