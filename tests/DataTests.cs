/*
 * Checks the player, setting and table data singletons on a freshly started scene. Player values
 * are clamped, announced through EventCenter and read back after Init, and Clean clears coins but
 * keeps the login fields. Localized text, item mixes, scene objects and stages answer from their
 * tables and from PlayerPrefs pass keys.
 */
using System;
using System.Linq;
using UnityEngine;
using EvtaRio.Library;
using Leaf.Data;
using Leaf.Event;
using Xunit;

public class DataTests {

	[Fact]
	public void PlayerDataIsClampedNotifiedAndKept() {
		Scene.Start();
		PlayerDataDynamic player = PlayerDataDynamic.Instance;
		Assert.Equal(5, player.energyAmount);

		object notice = null;
		// The listener keeps the last value ChangedCoin carried. It is removed before the assert,
		// so later events cannot overwrite it, and it holds 1200 capped at 999.
		Action<object> listener = value => notice = value;
		EventCenter<LeafEvent.EventType, object>.AddListener(LeafEvent.EventType.ChangedCoin, listener);
		player.SetCoin(1200);
		EventCenter<LeafEvent.EventType, object>.RemoveListener(LeafEvent.EventType.ChangedCoin, listener);
		Assert.Equal(999, notice);
		player.SetKey(-3);
		player.SetFacebookID("fb");
		player.SetAuth("auth");

		// Init rebuilds Instance, so these checks read back the stored values: the 999 coins stay,
		// and -3 keys come back as 0.
		PlayerDataDynamic.Init();
		Assert.Equal(999, PlayerDataDynamic.Instance.coinAmount);
		Assert.Equal(0, PlayerDataDynamic.Instance.keyAmount);

		// After Clean and another Init the coins are back to 0, but the Facebook ID and auth are
		// still there.
		PlayerDataDynamic.Instance.Clean();
		PlayerDataDynamic.Init();
		Assert.Equal(0, PlayerDataDynamic.Instance.coinAmount);
		Assert.Equal("fb", PlayerDataDynamic.Instance.facebookID);
		Assert.Equal("auth", PlayerDataDynamic.Instance.auth);
	}

	[Fact]
	public void TablesFollowTheirRules() {
		Scene.Start();
		LocalizedTextData question = LocalizedTextDataManager.Instance.Find(20041);
		SettingDataDynamic.Instance.languageState = 3;
		Assert.Equal(question.French, question.Text);
		// A languageState with no column of its own, here 9, falls back to English.
		SettingDataDynamic.Instance.languageState = 9;
		Assert.Equal(question.English, question.Text);
		Assert.StartsWith("Link", question.Text);

		ItemListDataManager items = ItemListDataManager.Instance;
		Assert.Equal(2, items.CheckMix(1).MixID);
		Assert.Null(items.CheckMix(2));

		SceneObjectListDataManager sceneObjects = SceneObjectListDataManager.Instance;
		Assert.True(sceneObjects.GetIDIsUnlock(1));
		Assert.False(sceneObjects.GetIDIsUnlock(2));
		// Scene object 2 counts as unlocked only once object 1's pass key is set.
		PlayerPrefs.SetInt("SCENE_OBJECT_PASS_KEY_1", 1);
		Assert.True(sceneObjects.GetIDIsUnlock(2));

		StageListDataManager stages = StageListDataManager.Instance;
		StageDataDynamic.Instance.SaveStageUnlock(1);
		stages.GetUnlockStages();
		Assert.Null(stages.nextWaitUnlockStage);
		// Unlocking stage 1 alone gives no waiting stage; once stage 1's pass key is set, the list
		// reaches stage 2, which then waits.
		PlayerPrefs.SetInt("STAGE_PASS_KEY_1", 1);
		Assert.Equal(new[] { 1, 2 }, stages.GetUnlockStages().Select(stage => stage.ID));
		Assert.Equal(2, stages.nextWaitUnlockStage.ID);
	}
}
