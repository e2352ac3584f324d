using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class flyingTests
{
	[Fact]
	public void VerticalAxisSpeedsTheShipAlongItsNose()
	{
		gameScene.Build();
		Engine.Frame();
		Engine.SetAxis("Vertical", 1);
		for (int i = 0; i < 50; i++)
			Engine.Frame();
		Assert.True(gameScene.objects["Ship"].transform.position.y > 0.5f);
	}
}
