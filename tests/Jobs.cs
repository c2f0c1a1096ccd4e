using UnityEngine;
using Xunit;

public class Jobs
{
	[Fact]
	public void Boot()
	{
		EngineLoop.Reset();
		var g = new GameObject("Starter");
		g.AddComponent<Starter>();
		EngineLoop.Frame(0.1f);
		Assert.Equal(1, Application.loadedLevel);
	}
}
