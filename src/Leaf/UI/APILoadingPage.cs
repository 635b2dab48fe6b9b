using UnityEngine;

namespace Leaf.UI {
	/// <summary>
	/// Covers the screen while a request to the server runs.
	/// </summary>
	public class APILoadingPage : MonoBehaviour {
	}
}
