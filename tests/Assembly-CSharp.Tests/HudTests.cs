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
}
