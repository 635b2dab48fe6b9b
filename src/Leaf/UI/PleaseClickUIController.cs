using UnityEngine;
using System;

namespace Leaf.UI {
	public class PleaseClickUIController : MonoBehaviour {

		public Action onClick;

		/// <summary>
		/// Closes before calling back.
		/// </summary>
		public void OnClick() {
			UIService.ClosePleaseClick();
			if (this.onClick != null) {
				this.onClick();
			}
		}
	}
}
