using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using Leaf.Data;

namespace Leaf.UI {
	public class StageWindow : MonoBehaviour {

		/// <summary>
		/// Lists the unlocked stages by ID and name; the stage that waits to be unlocked is marked as locked.
		/// </summary>
		void Awake() {
			StageListDataManager stageListDataManager = StageListDataManager.Instance;
			this.GetComponent<Text>().text = string.Join(", ", stageListDataManager.GetUnlockStages().Select(stage =>
				stage.ID + " " + LocalizedTextDataManager.Instance.Find(stage.NameID).Text
				+ (stage == stageListDataManager.nextWaitUnlockStage ? " (locked)" : "")));
		}

		/// <summary>
		/// A locked stage stays in the window and is not played.
		/// </summary>
		public void OnClickStage(int stageID) {
			if (StageDataDynamic.Instance.GetStageUnlock(stageID)) {
				UIService.CloseStageWindow();
				StageService.PlayStage(stageID);
			}
		}

		public void OnClickClose() {
			UIService.CloseStageWindow();
		}
	}
}
