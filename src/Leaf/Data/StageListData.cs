/*
 * Stage rows with a lookup for the current stage and a builder for the stage list. The list holds
 * every unlocked stage plus at most one locked stage that is waiting to be unlocked, which is also
 * kept in nextWaitUnlockStage.
 */
using System.Collections.Generic;
using EvtaRio.Library;
namespace Leaf.Data
{
	public class StageListData
	{
		public int ID = 0;

		public int BackID = 0;
		public int NameID = 0;

		public int StartSceneID = 0;
		public int StartTalkID = 0;

		public string ContinueIDs = string.Empty;

	}

	public class StageListDataManager : StaticBase<int, StageListData, StageListDataManager>
	{
		public StageListData nextWaitUnlockStage;

		public StageListData NowStageData {
			get {
				// Indexes by StageState.NowStageID, so the current stage ID must be among the
				// loaded rows.
				return this.dictData[StageState.NowStageID];
			}
		}

		public List<StageListData> GetUnlockStages() {
			this.nextWaitUnlockStage = null;
			List<StageListData> unlockStages = new List<StageListData>();
			foreach (StageListData stage in this.ToArray()) {
				if (StageDataDynamic.Instance.GetStageUnlock(stage.ID)) {
					unlockStages.Add(stage);
				}
			}

			foreach (StageListData data in this.ToArray()) {
				bool isUnlocked = unlockStages.FindIndex((item) => {
					return item.ID == data.ID;
				}) != -1;
				bool isBackUnlocked = unlockStages.FindIndex((item) => {
					return data.BackID == item.ID;
				}) != -1;
				// A stage is waiting when its ID is below 100, it is still locked, and its BackID
				// stage is both unlocked and passed; if several stages qualify, the one that comes
				// last in ToArray order wins.
				if (data.ID < 100 && !isUnlocked && isBackUnlocked && StageDataDynamic.Instance.GetStagePass(data.BackID)) {
					this.nextWaitUnlockStage = data;
				}
			}

			if (this.nextWaitUnlockStage != null) {
				unlockStages.Add(this.nextWaitUnlockStage);
			}
			return unlockStages;
		}
	}
}
