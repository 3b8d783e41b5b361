/*
 * Walks the menu scenes: the main menu, both splash screens, the second menu, the pre-menu and
 * tank selection. Each click lands on the centre of a fixed GUI rectangle and runs the frame that
 * handles it, and scene changes are read back from Application.loadedLevel.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void PlayLoadsTankSelection()
	{
		Load(0);
		Click(new Rect(0, 720 * 0.34f, 720 * 0.4f, 720 * 0.2f));
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Logged("sound button click once"));
	}
}

public class MenuRuleTests : GameTest
{
	[Theory]
	[InlineData(typeof(SplashScreen), 1)]
	[InlineData(typeof(SplashScreen2), 5)]
	public void SplashShowsItsArtThenLoadsTankSelection(System.Type script, int seconds)
	{
		Host.SceneLoader = Scenes.Build;
		Component splash = new GameObject("Splash").AddComponent(script);
		script.GetField("splashTexture").SetValue(splash, new Texture2D(32, 32) { name = "splash" });
		// At 60 frames a second the splash is still drawn two frames before its time runs out, and
		// four frames later tank selection, scene 1, has loaded.
		Host.Frames(seconds * 60 - 2);
		Assert.True(Drew("splash"));
		Assert.Equal(0, Application.loadedLevel);
		Host.Frames(4);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MenuSoundMoreGamesMusicAndOneDisplayAd()
	{
		Load(0);
		Click(new Rect(0, 0, 237, 158));
		Assert.False(Menu.GameSound);
		// This second click hits the more-games button, which shows up in the log as an opened
		// URL.
		Click(new Rect(0, 432, 288, 144));
		Assert.True(Logged("open URL"));
		PlayerPrefs.SetString("MusicOn", "False");
		Host.Frame();
		Assert.False(Find("Main Camera").GetComponent<AudioSource>().enabled);
		// Reloading the menu must not show the display ad a second time.
		Load(0);
		Assert.Equal(1, Count("ad: Leadbolt display ad"));
	}

	[Fact]
	public void EscapeOpensTheQuitDialog()
	{
		Load(0);
		Host.Key(KeyCode.Escape);
		Host.Frame();
		Assert.True(Drew("game quit"));
		// The first dialog button closes the quit prompt; after it is reopened, the other button
		// quits.
		Click(new Rect(704, 317, 158, 86));
		Host.Frame();
		Assert.False(Drew("game quit"));
		Host.Key(KeyCode.Escape);
		Host.Frame();
		Click(new Rect(410, 317, 158, 86));
		Assert.True(Logged("quit"));
	}

	[Fact]
	public void SecondMenuSettlesPrefsTogglesSoundAndPlays()
	{
		Host.SceneLoader = Scenes.Build;
		GameObject camera = new GameObject("Camera");
		camera.AddComponent<AudioSource>();
		camera.AddComponent<Menuforlevel2oncamra>().mySkin = Skin();
		Host.Frame();
		// The first frame leaves MusicOn stored as True and draws the title.
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.True(Drew("title"));
		Click(new Rect(1096, 389, 144, 158));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Click(new Rect(1096, 166, 144, 144));
		Assert.True(Logged("open URL"));
		Host.Key(KeyCode.Escape);
		Host.Frame();
		Assert.True(Drew("quit"));
		Host.Key(KeyCode.Escape);
		Host.Frame();
		Click(new Rect(34, 396, 252, 252));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void PreMenuStartButtonLoadsLevelOne()
	{
		Host.SceneLoader = Scenes.Build;
		forpremenuscene start = new GameObject("Pre Menu").AddComponent<forpremenuscene>();
		start.mySkin1 = Skin();
		start.yourtexture = new Texture2D(32, 32) { name = "pre menu" };
		Host.Frame();
		Click(new Rect(0, 0, 106, 106));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void TankSelectionPlaysUnlockedTanksOnly()
	{
		Load(1);
		// Tank 2 can be previewed but is locked, so Play stays on scene 1; after picking the first
		// slot, Play loads scene 2 with level 1 set.
		Click(new Rect(72, 233, 144, 108));
		Assert.NotNull(Find("Tank 2 Preview"));
		Assert.Null(Find("Tank 1 Preview"));
		Assert.Equal(4, Host.Drawn.FindAll(d => d.Name == "lock").Count);
		Click(new Rect(854, 554, 288, 144));
		Assert.Equal(1, Application.loadedLevel);
		Click(new Rect(72, 94, 144, 108));
		Click(new Rect(854, 554, 288, 144));
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1, Tankselection.level);
	}

	[Fact]
	public void TankSelectionBackAndEscapeReturnToTheMenu()
	{
		Load(1);
		// The back button and Escape both return to scene 0.
		Click(new Rect(1067, 15, 180, 144));
		Assert.Equal(0, Application.loadedLevel);
		Load(1);
		Host.Key(KeyCode.Escape);
		Host.Frame();
		Assert.Equal(0, Application.loadedLevel);
	}
}
