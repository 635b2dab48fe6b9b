/*
 * Checks that with music off in the settings, PlayMusic assigns the clip without playing it until
 * ReplayMusic. It also checks that a looping sound plays and that StopSound leaves no SoundObject
 * live.
 */
using UnityEngine;
using Leaf.Audio;
using Leaf.Data;
using Xunit;

public class AudioTests {

	[Fact]
	public void MusicWaitsForTheSettingAndSoundsStop() {
		Scene.Start();
		string clipName = ItemListDataManager.Instance.Find(1).Sound;
		SettingDataDynamic.Instance.musicState = false;
		AudioService.PlayMusic(clipName);
		Assert.Equal(clipName, AudioManager.Instance.audioMusic.clip.name);
		Assert.False(AudioManager.Instance.audioMusic.isPlaying);
		AudioService.ReplayMusic();
		Assert.True(AudioManager.Instance.audioMusic.isPlaying);

		// SoundLoop is set to 1, and the assertion below expects the sound to loop.
		AudioService.PlaySound(clipName, new EffectListData { SoundLoop = 1 });
		AudioSource sound = Object.FindObjectsOfType<SoundObject>()[0].GetComponent<AudioSource>();
		Assert.True(sound.isPlaying && sound.loop);
		AudioService.StopSound();
		Assert.Empty(Object.FindObjectsOfType<SoundObject>());
	}
}
