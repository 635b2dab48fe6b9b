/*
 * A one-button dialog: Init shows the message in the Text on its own object and keeps the callback
 * that OK runs.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

namespace Leaf.UI {
	public class DialogWindow : MonoBehaviour {

		Action onOKCallback;

		public void Init(string content, Action onOKCallback) {
			this.GetComponent<Text>().text = content;
			this.onOKCallback = onOKCallback;
		}

		/// <summary>
		/// Closes the window before calling back.
		/// </summary>
		public void OnClickOK() {
			UIService.CloseDialogWindow();
			// A dialog opened with a null callback only closes.
			if (this.onOKCallback != null) {
				this.onOKCallback();
			}
		}
	}
}
