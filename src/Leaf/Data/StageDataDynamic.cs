using EvtaRio.Library;

namespace Leaf.Data {
	/// <summary>
	/// The player's progress, saved under a key for each stage and scene object ID.
	/// </summary>
	public class StageDataDynamic : DynamicBase {

		public static StageDataDynamic Instance;

		const string STAGE_UNLOCK_KEY = "STAGE_UNLOCK_KEY_";
		const string STAGE_PASS_KEY = "STAGE_PASS_KEY_";
		const string SCENE_OBJECT_PASS_KEY = "SCENE_OBJECT_PASS_KEY_";
		const string NOW_PLAY_STAGE_KEY = "NOW_PLAY_STAGE_KEY";

		public static void Init() {
			Instance = new StageDataDynamic();
		}

		/// <summary>
		/// Deletes the keys of every stage and scene object in the tables, and the stage played now.
		/// </summary>
		public void Clean() {
			foreach (StageListData stage in StageListDataManager.Instance.ToArray()) {
				this.DeleteKey(STAGE_UNLOCK_KEY + stage.ID);
				this.DeleteKey(STAGE_PASS_KEY + stage.ID);
			}
			foreach (SceneObjectListData sceneObject in SceneObjectListDataManager.Instance.ToArray()) {
				this.DeleteKey(SCENE_OBJECT_PASS_KEY + sceneObject.ID);
			}
			this.DeleteKey(NOW_PLAY_STAGE_KEY);
		}

		public void SaveStageUnlock(int stageID) {
			this.SetBool(STAGE_UNLOCK_KEY + stageID, true);
		}

		public void SaveNowPlayStage(int stageID) {
			this.SetInt(NOW_PLAY_STAGE_KEY, stageID);
		}

		public bool GetStageUnlock(int stageID) {
			return this.GetBool(STAGE_UNLOCK_KEY + stageID, false);
		}

		public bool GetStagePass(int stageID) {
			return this.GetBool(STAGE_PASS_KEY + stageID, false);
		}

		public bool GetSceneObejctPass(int sceneObjectID) {
			return this.GetBool(SCENE_OBJECT_PASS_KEY + sceneObjectID, false);
		}
	}
}
