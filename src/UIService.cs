/*
 * Opens and closes UI prefabs that are loaded from Resources under Prefabs/UI/, keeping at most
 * one instance per path in DictAllUI so that reopening a window returns the existing object. Open
 * methods go through GetUI, which instantiates the prefab under the canvas tagged Main UI Canvas;
 * most of them then raise the window to the top and configure it. Close methods destroy the window
 * and forget it through CloseUI. The stage, store and coin store windows pause the game by setting
 * Time.timeScale to 0 and set it back to 1 on close.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Leaf;
using Leaf.Data;
using Leaf.UI;

public class UIService {

	/// <summary>
	/// Cached after the first lookup, which needs an active object tagged Main UI Canvas.
	/// </summary>
	static Transform _MainUICanvas;

	const string UI_PATH = "Prefabs/UI/";
	const string GAMEPLAY_PATH = "GamePlay/GamePlayPage";
	const string STAGE_PATH = "GamePlay/StageWindow";
    const string STORE_PATH = "GamePlay/StoreWindow";
    const string COIN_STORE_PATH = "GamePlay/CoinStoreWindow";
    const string DIALOG_PATH = "GamePlay/DialogWindow";
	const string QUESTION_PATH = "GamePlay/QuestionWindow";
	const string LOADING_PATH = "Loading/LoadingPage";
    const string APILOADING_PATH = "Loading/APILoadingPage";
    const string PLEASE_CLICK_PATH = "PleaseClick";

	/// <summary>
	/// Registry from path to instance; a path is present only while its window exists, which keeps
	/// one instance per path.
	/// </summary>
	static Dictionary<string, GameObject> DictAllUI = new Dictionary<string, GameObject>();


	public static Transform MainUICanvas {
		get {
			if (_MainUICanvas == null) {
				_MainUICanvas = GameObject.FindWithTag("Main UI Canvas").transform;
			}
			return _MainUICanvas;
		}
	}

	public static void CloseAll() {
		// Destroys every tracked window, then replaces the dictionary instead of removing entries
		// during the loop.
		foreach (var go in DictAllUI.Values) {
			GameObject.Destroy(go);
		}
		DictAllUI = new Dictionary<string, GameObject>();
	}

	public static void OpenLoading(Action loadResource) {
		LoadingPage loadingPage = GetUI<LoadingPage>(LOADING_PATH, false);
		// A new page is already placed last by GetUI; this call also raises an existing page above
		// windows opened since.
		loadingPage.transform.SetAsLastSibling();
		// Only stores the callback; the loading page decides when to run it.
		loadingPage.onLoadingResources = loadResource;
	}

	public static void CloseLoading() {
		CloseUI(LOADING_PATH);
	}

    public static void OpenAPILoading()
    {
        APILoadingPage apiLoadingPage = GetUI<APILoadingPage>(APILOADING_PATH, false);
        apiLoadingPage.transform.SetAsLastSibling();
    }

    public static void CloseAPILoading()
    {
        CloseUI(APILOADING_PATH);
    }

    public static void OpenGamePlay() {
		GetUI<GamePlayPage>(GAMEPLAY_PATH);
	}

	public static void CloseGamePlay() {
		CloseUI(GAMEPLAY_PATH);
	}

	public static void OpenStageWindow() {
		StageWindow stageWindow = GetUI<StageWindow>(STAGE_PATH);
		stageWindow.transform.SetAsLastSibling();
		// Pauses time-scaled updates while the window is open.
		Time.timeScale = 0;
	}
                                            
	public static void CloseStageWindow() {
		CloseUI(STAGE_PATH);
		Time.timeScale = 1;
	}
	

    public static void OpenStoreWindow()
    {
        StoreWindow storeWindow = GetUI<StoreWindow>(STORE_PATH);
        storeWindow.transform.SetAsLastSibling();
        Time.timeScale = 0;
    }

    public static void CloseStoreWindow()
    {
        CloseUI(STORE_PATH);
        Time.timeScale = 1;
    }

    public static void OpenCoinStoreWindow()
    {
        CoinStoreWindow coinStoreWindow = GetUI<CoinStoreWindow>(COIN_STORE_PATH);
        coinStoreWindow.transform.SetAsLastSibling();
        Time.timeScale = 0;
    }

    public static void CloseCoinStoreWindow()
    {
        CloseUI(COIN_STORE_PATH);
        // The coin store can sit on top of the store window, so time resumes only when the store
        // is not open as well.
        if (!DictAllUI.ContainsKey(STORE_PATH))
        {
            Time.timeScale = 1;
        }
    }


    public static void OpenDialogWindow(string content, Action onOKCallback = null) {
        DialogWindow dialogWindow = GetUI<DialogWindow>(DIALOG_PATH);
        dialogWindow.transform.SetAsLastSibling();
        dialogWindow.Init(content, onOKCallback);
    }

    public static void CloseDialogWindow()
    {
        CloseUI(DIALOG_PATH);
    }

    public static void OpenQuestionWindow(int textID, Action onOK, Action onNO = null)
    {
        // Looks up the text by ID in the current language and passes it to the string overload.
        OpenQuestionWindow(LocalizedTextDataManager.Instance.Find(textID).Text, onOK, onNO);
    }

    public static void OpenQuestionWindow(string text, Action onOK, Action onNO = null) {
		QuestionWindow questionWindow = GetUI<QuestionWindow>(QUESTION_PATH);
		questionWindow.transform.SetAsLastSibling();
		questionWindow.Init(text, onOK, onNO);
	}

	public static void CloseQuestionWindow() {
		CloseUI(QUESTION_PATH);
	}

	public static void OpenPleaseClick(Action callback) {
        PleaseClickUIController pleaseClickUIController = GetUI<PleaseClickUIController>(PLEASE_CLICK_PATH);
        pleaseClickUIController.transform.SetAsLastSibling();
        pleaseClickUIController.onClick = callback;
	}

	public static void ClosePleaseClick() {
		CloseUI(PLEASE_CLICK_PATH);
	}

	/// <summary>
	/// Returns the existing instance when the path is registered. Otherwise it loads and
	/// instantiates the prefab under the canvas, keeping its local layout, and registers it. A true
	/// isFirst places a new object behind its siblings, so the gameplay page, which is never raised
	/// afterwards, stays behind the other UI.
	/// </summary>
	static TUIController GetUI<TUIController>(string uiPath, bool isFirst = true) {
		if (DictAllUI.ContainsKey(uiPath)) {
			return DictAllUI[uiPath].GetComponent<TUIController>();
		}

		string uiFullPath = UI_PATH + uiPath;
		GameObject uiGameObject = GameObject.Instantiate(Resources.Load(uiFullPath)) as GameObject;
		uiGameObject.transform.SetParent(MainUICanvas, false);
		if (isFirst) {
			uiGameObject.transform.SetAsFirstSibling();
		} else {
			uiGameObject.transform.SetAsLastSibling();
		}
		DictAllUI.Add(uiPath, uiGameObject);
		return uiGameObject.GetComponent<TUIController>();
	}

	static void CloseUI(string uiPath) {
		// Closing a path that is not open does nothing.
		if (DictAllUI.ContainsKey(uiPath)) {
			GameObject.Destroy(DictAllUI[uiPath]);
			DictAllUI.Remove(uiPath);
		}
	}
}
