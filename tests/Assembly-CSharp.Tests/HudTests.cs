/*
 * Checks the on-screen overlays against the game's shared statics and prefs: the music-off mark
 * against the MusicOn pref, the health and fuel fills against their values, and sound and cockpit
 * art against pause and mute. Each test starts from GameTest's reset, so health and fuel begin at
 * 100 and the game is unpaused with sound on.
 */
using UnityEngine;
using Xunit;

public class HudTests : GameTest
{
	[Theory]
	[InlineData("True", false)]
	[InlineData("False", true)]
	public void MusicOffMarkFollowsTheMusicSetting(string musicOn, bool markShown)
	{
		PlayerPrefs.SetString("MusicOn", musicOn);
		GameObject mark = new GameObject("Music Off");
		new GameObject("Music").AddComponent<BackgroundSound>().musicOff = mark;
		Host.Frame();
		Assert.Equal(markShown, mark.activeSelf);
	}

	[Fact]
	public void BarsFollowHealthAndFuelAndHideWhilePaused()
	{
		StartLevel(1);
		GameControllerScript.maxHealth = 50;
		GameControllerScript.isHealthFall = true;
		FirstPersonControl.maxFuel = 25;
		Host.Frame();
		// Health 50 and fuel 25 give fills of about 173 and 86.5 pixels, the same 3.46 pixels per
		// point on both bars.
		Assert.InRange(Host.Drawn.Find(d => d.Name == "health fill").Rect.width, 172, 174);
		Assert.InRange(Host.Drawn.Find(d => d.Name == "fuel fill").Rect.width, 86, 87);
		Assert.True(Drew("move pad") && Drew("rotate pad") && Drew("target mark"));
		GameControllerScript.isPause = true;
		Host.Frame();
		Assert.False(Drew("health bar") || Drew("fuel bar"));
	}

	[Fact]
	public void SoundStopsWhilePausedOrMutedAndCockpitArtShows()
	{
		GameObject speaker = new GameObject("Speaker");
		AudioSource audio = speaker.AddComponent<AudioSource>();
		speaker.AddComponent<sound>();
		speaker.AddComponent<tankinside>();
		speaker.AddComponent<GUITexture>();
		speaker.AddComponent<newguitexture>();
		audio.Play();
		// One frame is enough for the added scripts to draw the coins art and set the object's z
		// to 100.
		Host.Frame();
		Assert.True(audio.isPlaying);
		Assert.True(Drew("coins"));
		Assert.Equal(100, speaker.transform.position.z);
		GameControllerScript.isPause = true;
		Host.Frame();
		Assert.False(audio.isPlaying);
		GameControllerScript.isPause = false;
		Menu.GameSound = false;
		audio.Play();
		Host.Frame();
		Assert.False(audio.isPlaying);
	}
}
