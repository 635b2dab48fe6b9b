using UnityEngine;
using UnityEngine.UI;
using System;

namespace Leaf.UI {
	public class QuestionWindow : MonoBehaviour {

		Action onOK;
		Action onNO;

		public void Init(string text, Action onOK, Action onNO) {
			this.GetComponent<Text>().text = text;
			this.onOK = onOK;
			this.onNO = onNO;
		}

		/// <summary>
		/// Closes the window before calling back, so the callback may open the next question.
		/// </summary>
		public void OnClickOK() {
			UIService.CloseQuestionWindow();
			this.onOK();
		}

		public void OnClickNO() {
			UIService.CloseQuestionWindow();
			if (this.onNO != null) {
				this.onNO();
			}
		}
	}
}
