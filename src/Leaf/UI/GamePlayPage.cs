using UnityEngine;
using UnityEngine.UI;
using Leaf.Data;

namespace Leaf.UI {
	public class GamePlayPage : MonoBehaviour {

		/// <summary>
		/// Shows the name of the stage played now.
		/// </summary>
		void Awake() {
			int nameID = StageListDataManager.Instance.NowStageData.NameID;
			this.GetComponent<Text>().text = LocalizedTextDataManager.Instance.Find(nameID).Text;
		}

		public void OnClickStage() {
			UIService.OpenStageWindow();
		}

		public void OnClickStore() {
			UIService.OpenStoreWindow();
		}
	}
}
