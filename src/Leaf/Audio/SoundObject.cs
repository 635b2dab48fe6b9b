using UnityEngine;

namespace Leaf.Audio {
	/// <summary>
	/// Marks a GameObject that plays a sound, so AudioService.StopSound can find it.
	/// </summary>
	public class SoundObject : MonoBehaviour {
	}
}
