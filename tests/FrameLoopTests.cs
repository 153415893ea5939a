using UnityEngine;
using Xunit;

// Engine state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class FrameLoopTests {
	[Fact]
	public void MoveScriptMovesLeftTenUnitsASecondAndStopsAtTimeScaleZero () {
		Engine.objects.Clear ();
		Time.timeScale = 1;
		GameObject backdrop = new GameObject ("backdrop");
		backdrop.AddComponent<MoveScript> ();
		for (int i = 0; i < 50; i++)
			Engine.Frame ();
		Assert.Equal (-10, backdrop.transform.position.x, 3);

		Time.timeScale = 0;
		Engine.Frame ();
		Time.timeScale = 1;
		Assert.Equal (-10, backdrop.transform.position.x, 3);
	}
}
