/*
 * Walks the UIService windows in one scene. The question window is gone before its callback runs,
 * and a second dialog replaces the first. Store and stage windows pause Time.timeScale until the
 * outermost closes, and choosing an unlocked stage switches to it on the next frame.
 */
using UnityEngine;
using Leaf;
using Leaf.Data;
using Leaf.UI;
using Xunit;

public class WindowTests {

	[Fact]
	public void WindowsOpenCloseAndPlayAStage() {
		Scene.Start();
		bool closedBeforeCallBack = false;
		UIService.OpenQuestionWindow(20041, () => closedBeforeCallBack = GameObject.Find("QuestionWindow") == null);
		Assert.Equal(LocalizedTextDataManager.Instance.Find(20041).Text, Scene.TextOf("QuestionWindow"));
		GameObject.Find("QuestionWindow").SendMessage("OnClickOK");
		Assert.True(closedBeforeCallBack);

		UIService.OpenDialogWindow("first");
		UIService.OpenDialogWindow("second");
		Assert.Single(Object.FindObjectsOfType<DialogWindow>());
		Assert.Equal("second", Scene.TextOf("DialogWindow"));

		StageState.NowStageID = 1;
		StageDataDynamic.Instance.SaveStageUnlock(1);
		UIService.OpenGamePlay();
		GamePlayPage gamePlayPage = Object.FindObjectsOfType<GamePlayPage>()[0];
		gamePlayPage.OnClickStore();
		Object.FindObjectsOfType<StoreWindow>()[0].OnClickCoinStore();
		Object.FindObjectsOfType<CoinStoreWindow>()[0].OnClickClose();
		// Closing the coin store alone keeps the game paused; only closing StoreWindow restores a
		// timeScale of 1.
		Assert.Equal(0, Time.timeScale);
		Object.FindObjectsOfType<StoreWindow>()[0].OnClickClose();
		Assert.Equal(1, Time.timeScale);

		gamePlayPage.OnClickStage();
		Assert.Equal(0, Time.timeScale);
		StageWindow stageWindow = Object.FindObjectsOfType<StageWindow>()[0];
		// Stage 2 is still locked here, so the click leaves the window open.
		stageWindow.OnClickStage(2);
		Assert.NotNull(GameObject.Find("StageWindow"));
		StageDataDynamic.Instance.SaveStageUnlock(2);
		stageWindow.OnClickStage(2);
		Assert.Null(GameObject.Find("StageWindow"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, StageState.NowStageID);

		// After one frame stage 2 is current, LoadingPage is gone, and a single GamePlayPage shows
		// the new stage's title.
		Engine.RunFrame();
		Assert.Equal(2, StageState.NowStageID);
		Assert.Null(GameObject.Find("LoadingPage"));
		Assert.Single(Object.FindObjectsOfType<GamePlayPage>());
		Assert.Equal("The Pond", Scene.TextOf("GamePlayPage"));
	}
}
