using UnityEngine;
using System.Collections.Generic;

namespace Leaf.Audio {
	public class AudioResources {

		public static AudioResources Instance = new AudioResources();

		Dictionary<string, AudioClip> dictAudioClips = new Dictionary<string, AudioClip>();

		/// <summary>
		/// Each clip is loaded from Resources/Audio once and then kept.
		/// </summary>
		public AudioClip GetAudioClip(string clipName) {
			if (!this.dictAudioClips.ContainsKey(clipName)) {
				this.dictAudioClips.Add(clipName, Resources.Load<AudioClip>("Audio/" + clipName));
			}
			return this.dictAudioClips[clipName];
		}
	}
}
