using UnityEngine;
using UnityEngine.UI;
using Leaf;

// The game's state is static, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Scene {

	/// <summary>
	/// Starts the game as the host does: a tagged canvas with MainPage under it, on emptied PlayerPrefs unless kept.
	/// </summary>
	public static void Start(bool keepPlayerPrefs = false) {
		UIService.CloseAll();
		foreach (GameObject gameObject in Object.FindObjectsOfType<GameObject>()) {
			Object.Destroy(gameObject);
		}
		if (!keepPlayerPrefs) {
			PlayerPrefs.DeleteAll();
		}
		StageState.NowStageID = 0;
		Time.timeScale = 1;
		GameObject canvas = new GameObject("Main UI Canvas");
		canvas.tag = "Main UI Canvas";
		new GameObject("MainPage").AddComponent<MainPage>().transform.SetParent(canvas.transform);
	}

	public static string TextOf(string gameObjectName) {
		return GameObject.Find(gameObjectName).GetComponent<Text>().text;
	}
}
