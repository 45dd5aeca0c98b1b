using System;
using UnityEngine;
using Xunit;

// The stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads a level through the example's own builder, with no input held, and runs its frames.
/// </summary>
static class Game {

	public static void Load(string level) {
		Input.ResetInputAxes();
		Application.quitRequested = false;
		Program.Start(level);
	}

	public static void Frames(int count) {
		for (int i = 0; i < count; i++)
			Application.RunFrame();
	}

	/// <summary>
	/// Runs frames until done holds, at most the given number; true when it came to hold.
	/// </summary>
	public static bool Until(Func<bool> done, int most) {
		for (int i = 0; i < most && !done(); i++)
			Application.RunFrame();
		return done();
	}

	public static void Hold(float horizontal) {
		Input.axes["Horizontal"] = horizontal;
	}

	public static void Click(float x, float y) {
		Input.pointer = new Vector2(x, y);
		Input.pointerDown = true;
		Application.RunFrame();
	}

	public static bool InState(GameObject o, string state) {
		return o.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(state);
	}
}
