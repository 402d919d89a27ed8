/*
 * Tests the in-fight overlay, sound and player-setup behaviours. Each test builds a small object
 * tree in code, steps frames and checks active, playing and enabled flags. Timings are checked by
 * asserting on each side of a boundary rather than at it, which leaves room for the 0.02 s frame
 * step.
 */
using System;
using UnityEngine;
using Xunit;

public class FightTests : SceneTest {

	[Fact]
	public void BloodOverlaysShowAfterAFifthOfASecondAndHideAfterTheirFade ()
	{
		GameObject[] overlays = new GameObject[3];
		spawn(() => {
			GameObject root = new GameObject("Effects");
			InGameEffectsMenuManager manager = root.AddComponent<InGameEffectsMenuManager>();
			manager.ownPlayerBlood = overlays[0] = child("ownPlayerBlood", root, false);
			manager.opponentPlayerBlood = overlays[1] = child("opponentPlayerBlood", root, false);
			manager.ownPlayerLowPowerBlood = overlays[2] = child("ownPlayerLowPowerBlood", root, false);
			return root;
		});
		// Nothing hands back the spawned manager, so the test reaches it through its static
		// instance.
		InGameEffectsMenuManager effects = InGameEffectsMenuManager.instance;
		Action[] displays = { effects.displayOwnPlayerBoold, effects.displayOpponentPlayerBoold };
		for (int i = 0; i < 2; i++) {
			displays[i]();
			// The overlay is expected hidden 0.1 s after the call, shown by 0.3 s and hidden again
			// by 1.1 s.
			frames(0.1f);
			Assert.False(overlays[i].activeSelf);
			frames(0.2f);
			Assert.True(overlays[i].activeSelf);
			frames(0.8f);
			Assert.False(overlays[i].activeSelf);
		}
		// The low-power overlay changes at once, with no frames between the call and the check.
		effects.displayOwnLowPowerSprite();
		Assert.True(overlays[2].activeSelf);
		effects.hideOwnLowPowerSprite();
		Assert.False(overlays[2].activeSelf);
	}

	[Fact]
	public void SoundsStopTheMusicPlayTheCrowdAndOneShotsOnlyWithSoundOn ()
	{
		frames(0.02f);
		// GameObject.Find returns only active objects, so the Music object must be active in the
		// hierarchy here.
		AudioSource music = GameObject.Find("Music").GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		AudioClip bell = new AudioClip(), death = new AudioClip();
		spawn(() => {
			GameObject root = new GameObject("Sounds");
			root.AddComponent<AudioSource>();
			SoundEffectManager manager = root.AddComponent<SoundEffectManager>();
			manager.crowdSoundBG = child("crowd", root).AddComponent<AudioSource>();
			manager.crowdCheeringVictory = child("cheering", root).AddComponent<AudioSource>();
			manager.heartBeatSound = child("heartBeat", root).AddComponent<AudioSource>();
			manager.bellSoundClip = bell;
			manager.deathSoundClip = new[] { death };
			return root;
		});
		SoundEffectManager sounds = SoundEffectManager.instance;
		AudioSource oneShots = sounds.GetComponent<AudioSource>();
		frames(0.02f);
		// After one frame with the sound manager present, the music is expected stopped and the
		// crowd loop playing.
		Assert.True(!music.isPlaying && sounds.crowdSoundBG.isPlaying);
		sounds.playBellSoundClip();
		Assert.Same(bell, oneShots.lastOneShot);
		sounds.playPlayerDeathSound();
		// With a one-element deathSoundClip array, any pick must be death.
		Assert.Same(death, oneShots.lastOneShot);
		Assert.True(sounds.crowdCheeringVictory.isPlaying);

		PlayerPrefs.SetInt("SOUND_ON", 0);
		// The crowd loop was already playing, so it is stopped first. With sound off, the play
		// call must then leave it stopped.
		sounds.stopCrowdSoundBG();
		sounds.playCrowdSoundBG();
		sounds.playHeartBeatSound();
		// Clearing the last one-shot first means a null afterwards proves the bell was not played.
		oneShots.lastOneShot = null;
		sounds.playBellSoundClip();
		Assert.True(!sounds.crowdSoundBG.isPlaying && !sounds.heartBeatSound.isPlaying && oneShots.lastOneShot == null);
	}

	[Fact]
	public void PlayerAnimatorTurnsOnAfterHalfASecondAndDestroySelfGoesOnTheFirstFrame ()
	{
		// The animator starts disabled, so enabling it can only come from SetupMyPlayerValues: it
		// is expected still off at 0.42 s and on by 0.62 s.
		Animator animator = new GameObject("Player").AddComponent<Animator>();
		animator.enabled = false;
		animator.gameObject.AddComponent<SetupMyPlayerValues>();
		new GameObject("Leftover").AddComponent<DestroySelf>();
		frames(0.02f);
		Assert.False(shown("Leftover"));
		frames(0.4f);
		Assert.False(animator.enabled);
		frames(0.2f);
		Assert.True(animator.enabled);
	}
}
