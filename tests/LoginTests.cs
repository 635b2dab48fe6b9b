/*
 * Drives the Facebook login flow against a local LeafServer. Each login sets FB_USER_ID and clicks
 * the main page. The test then answers the localized questions that appear and checks which page
 * is left and what PlayerDataDynamic holds. One test links, resumes, refuses a switch and logs in
 * with the API root on an unused port; the other uses an empty user ID.
 */
using System;
using UnityEngine;
using Leaf;
using Leaf.Data;
using Xunit;

public class LoginTests {

	const string SERVER = "http://localhost:5097";

	/// <summary>
	/// Runs once for the class, so every test shares the one server at SERVER.
	/// </summary>
	static LoginTests() {
		LeafServer.Start(SERVER + "/");
	}

	static void LoginWithFacebook(string userID) {
		Environment.SetEnvironmentVariable("FB_USER_ID", userID);
		GameObject.Find("MainPage").SendMessage("OnClickFacebook");
	}

	static void AnswerQuestion(int textID, string button) {
		Assert.Equal(LocalizedTextDataManager.Instance.Find(textID).Text, Scene.TextOf("QuestionWindow"));
		GameObject.Find("QuestionWindow").SendMessage(button);
	}

	static void AssertOnGamePlayAtStage1() {
		// The page change is checked only after one Engine frame has run.
		Engine.RunFrame();
		Assert.NotNull(GameObject.Find("GamePlayPage"));
		Assert.Null(GameObject.Find("MainPage"));
		Assert.Null(GameObject.Find("APILoadingPage"));
		Assert.Equal(1, StageState.NowStageID);
	}

	[Fact]
	public void LinkResumeSwitchAndPlayOffline() {
		Scene.Start();
		URLPath.API_ROOT_PATH = SERVER;
		string userID = Guid.NewGuid().ToString();
		LoginWithFacebook(userID);
		AnswerQuestion(20041, "OnClickOK");
		AssertOnGamePlayAtStage1();
		Assert.Equal(userID, PlayerDataDynamic.Instance.facebookID);
		string auth = PlayerDataDynamic.Instance.auth;
		Assert.NotEmpty(auth);

		// PlayerPrefs are kept, so the stored login resumes with no question, the same auth, and
		// the local coin of 7 untouched.
		Scene.Start(true);
		PlayerDataDynamic.Instance.SetCoin(7);
		LoginWithFacebook(userID);
		AssertOnGamePlayAtStage1();
		Assert.Equal(auth, PlayerDataDynamic.Instance.auth);
		Assert.Equal(7, PlayerDataDynamic.Instance.coinAmount);

		Scene.Start(true);
		LoginWithFacebook(Guid.NewGuid().ToString());
		AnswerQuestion(20042, "OnClickOK");
		// Answering NO keeps the first user's ID, closes the loading page and leaves MainPage
		// showing.
		AnswerQuestion(20044, "OnClickNO");
		Assert.Equal(userID, PlayerDataDynamic.Instance.facebookID);
		Assert.Null(GameObject.Find("APILoadingPage"));
		Assert.NotNull(GameObject.Find("MainPage"));

		URLPath.API_ROOT_PATH = "http://localhost:1";
		LoginWithFacebook(userID);
		AnswerQuestion(20045, "OnClickOK");
		AssertOnGamePlayAtStage1();
	}

	[Fact]
	public void CancelledLoginShowsNoDialog() {
		Scene.Start();
		LoginWithFacebook("");
		Assert.Null(GameObject.Find("DialogWindow"));
		Assert.Null(GameObject.Find("APILoadingPage"));
		Assert.NotNull(GameObject.Find("MainPage"));
	}
}
