/*
 * Tests that two small scripts, the box blinker and the event timer, behave over game time.
 * Engine.Run advances the time between checks.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class EngineLoopTests
	{
		[Fact]
		public void BoxesBlinkTheirParentEveryFifthOfASecond()
		{
			// Building a TestGame sets up the engine. The objects made afterwards become roots of
			// that scene.
			new TestGame();
			GameObject parent = new GameObject("Boxes");
			GameObject blinker = new GameObject("Blinker");
			blinker.AddComponent<eAnimateBoxes>().parent = parent;

			// The checks fall on either side of the blinker's fifth-of-a-second toggles, so the
			// parent is on, then off, then on again.
			Engine.Run(0.1f);
			Assert.True(parent.activeSelf);
			Engine.Run(0.15f);
			Assert.False(parent.activeSelf);
			Engine.Run(0.2f);
			Assert.True(parent.activeSelf);
		}

		[Fact]
		public void EventTimerShowsZerosAfterItsFirstTick()
		{
			new TestGame();
			GameObject timer = new GameObject("Timer");
			eEventTimer script = timer.AddComponent<eEventTimer>();
			script.daysLbl = timer.AddComponent<UILabel>();
			script.hoursLbl = new GameObject("h").AddComponent<UILabel>();
			script.minsLbl = new GameObject("m").AddComponent<UILabel>();
			script.secsLbl = new GameObject("s").AddComponent<UILabel>();

			// After one tick every label reads "00", and UpdateCounters is no longer scheduled.
			Engine.Run(0.05f);

			Assert.Equal("00", script.daysLbl.text);
			Assert.Equal("00", script.secsLbl.text);
			Assert.False(script.IsInvoking("UpdateCounters"));
		}
	}
}
