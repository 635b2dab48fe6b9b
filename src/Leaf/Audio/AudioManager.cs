using UnityEngine;
using Leaf.Data;

namespace Leaf.Audio {
	public class AudioManager : MonoBehaviour {

		static AudioManager _Instance;

		/// <summary>
		/// Made on first use, on a GameObject of its own.
		/// </summary>
		public static AudioManager Instance {
			get {
				if (_Instance == null) {
					_Instance = new GameObject("AudioManager").AddComponent<AudioManager>();
				}
				return _Instance;
			}
		}

		public AudioSource audioMusic;

		void Awake() {
			this.audioMusic = this.gameObject.AddComponent<AudioSource>();
			this.audioMusic.loop = true;
		}

		public void PlayMusic(AudioClip audioClip) {
			this.audioMusic.clip = audioClip;
			this.audioMusic.Play();
		}

		public void StopMusic() {
			this.audioMusic.Stop();
		}

		/// <summary>
		/// Plays the clip already assigned to the music.
		/// </summary>
		public void ReplayMusic() {
			this.audioMusic.Play();
		}

		/// <summary>
		/// Each sound plays on a GameObject of its own, marked with a SoundObject.
		/// </summary>
		public void PlaySound(AudioClip audioClip, EffectListData staticEffectData) {
			GameObject soundGameObject = new GameObject("SoundObject");
			soundGameObject.AddComponent<SoundObject>();
			AudioSource audioSource = soundGameObject.AddComponent<AudioSource>();
			audioSource.clip = audioClip;
			audioSource.loop = staticEffectData.IsSoundLoop;
			audioSource.Play();
			if (staticEffectData.IsVibrate) {
				Handheld.Vibrate();
			}
		}
	}
}
