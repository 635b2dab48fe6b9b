using UnityEngine;
using System;

namespace Leaf.UI {
	public class LoadingPage : MonoBehaviour {

		public Action onLoadingResources;

		/// <summary>
		/// Loads on the first frame after the page opens, then closes it.
		/// </summary>
		void Update() {
			this.onLoadingResources();
			UIService.CloseLoading();
		}
	}
}
