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
