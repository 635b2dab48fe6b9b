/*
 * Static helpers that look up clips by name through AudioResources and hand them to the
 * AudioManager singleton; StopSound instead finds and destroys SoundObject instances in the scene.
 */
using UnityEngine;
using EvtaRio.Library;
using Leaf.Audio;
using Leaf.Data;

public class AudioService {

	public static void PlayMusic(string clipName) {
		var audioClip = AudioResources.Instance.GetAudioClip(clipName);
		// With music switched off, the clip is only assigned to the music source and is not
		// played.
		if (SettingDataDynamic.Instance.musicState == false) {
			AudioManager.Instance.audioMusic.clip = audioClip;
			return;
		}

		AudioManager.Instance.PlayMusic(audioClip);
	}

	public static void PlaySound(string clipName, EffectListData staticEffectData = null) {
		if (staticEffectData == null) {
			staticEffectData = new EffectListData();
		}
		var audioClip = AudioResources.Instance.GetAudioClip(clipName);
		AudioManager.Instance.PlaySound(audioClip, staticEffectData);
	}

	public static void StopMusic() {
		AudioManager.Instance.StopMusic();
	}

	public static void ReplayMusic() {
		AudioManager.Instance.ReplayMusic();
	}

	public static void StopSound() {
		// FindObjectsOfType returns only active SoundObjects, so inactive ones are left in place;
		// music is not affected.
		var foundSoundObjects = GameObject.FindObjectsOfType<SoundObject>();
		foreach (var foundSoundObject in foundSoundObjects) {
			GameObject.Destroy(foundSoundObject.gameObject);
		}
	}
}
