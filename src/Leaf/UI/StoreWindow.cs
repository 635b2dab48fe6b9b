/*
 * The store window's buttons open the coin store or close this window, both through UIService.
 */
using UnityEngine;

namespace Leaf.UI {
	public class StoreWindow : MonoBehaviour {

		public void OnClickCoinStore() {
			UIService.OpenCoinStoreWindow();
		}

		public void OnClickClose() {
			UIService.CloseStoreWindow();
		}
	}
}
