/*
 * The coin store window's close button hands the closing to UIService.
 */
using UnityEngine;

namespace Leaf.UI {
	public class CoinStoreWindow : MonoBehaviour {

		public void OnClickClose() {
			UIService.CloseCoinStoreWindow();
		}
	}
}
