/*
 * Runs the example scene one typed line at a time through Program.Frame and checks the printed
 * text and scene state. xUnit makes a new instance per test, so the constructor's Console redirect
 * and Program.Build give each test a fresh scene. Dispose calls Engine.End, which sends OnDestroy,
 * clears every object, contact and last-frame input, and restores the time scale for the next
 * test.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests : IDisposable {
	readonly StringWriter output = new();

	public JobTests() {
		Console.SetOut(output);
		Program.Build();
	}

	public void Dispose() => Engine.End();

	string Run(params string[] lines) {
		foreach (var line in lines) {
			// Cleared before each line, so the result holds only the last frame's output;
			// Run("jump", "jump") returns just the second frame.
			output.GetStringBuilder().Clear();
			Program.Frame(line);
		}
		return output.ToString();
	}

	[Fact]
	public void WalkMovesAlongAndAcrossWhereTheHeadLooks() {
		Run("look 90", "w", "w", "d");
		Assert.Equal("(0.2, 0.0, -0.1)", Program.Player.transform.position.ToString());
		Assert.Equal(90, Program.Player.transform.eulerAngles.y);
	}

	[Fact]
	public void LookingAtAnActionShowsItsLabelAndUsePlaysTheSound() {
		Assert.Contains("[Label] Lamp", Run("look 270"));
		var used = Run("use");
		Assert.Contains("i touch! action_Lamp", used);
		Assert.Contains("sound: Player", used);
		// A second use in a row is no new press: buttonDown was held the frame before, so
		// GetButtonDown is false.
		Assert.DoesNotContain("sound:", Run("use"));
		Assert.DoesNotContain("[Label]", Run("look 180"));
	}

	[Fact]
	public void WalkingIntoADoorJoinsAnotherRoomBackToBack() {
		Run(Enumerable.Repeat("w", 46).ToArray());
		var active = UnityEngine.Object.FindObjectsOfType<QuantumRoom>().Where(r => r.Active).ToArray();
		Assert.Equal(2, active.Length);
		Assert.Equal("Room0", active[0].gameObject.name);
		Assert.Equal(new[] { false, true }, active[0].Doors.Select(d => d.Active));
		var joined = active[1].Doors.Single(d => !d.Active);
		Assert.Equal("(0.0, 0.0, 5.0)", joined.transform.position.ToString());
		Assert.Equal(180, joined.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void LogShowsAppendedLinesUntilTheNextFrame() {
		Run("");
		var log = UnityEngine.Object.FindObjectsOfType<logger>()[0];
		Assert.Contains("one\ntwo\n", log.Append("one").Append("two").Text.text);
		Assert.DoesNotContain("one", Run(""));
	}

	[Fact]
	public void AdsShowAtStartAndAreDestroyedAtTheEnd() {
		var start = Run("");
		Assert.Contains("ad shown: YOUR_BANNER_AD_UNIT_ID", start);
		Assert.Contains("ad shown: YOUR_INTERSTITIAL_AD_UNIT_ID", start);
		output.GetStringBuilder().Clear();
		Engine.End();
		Assert.Contains("ad destroyed: YOUR_BANNER_AD_UNIT_ID", output.ToString());
		Assert.Contains("ad destroyed: YOUR_INTERSTITIAL_AD_UNIT_ID", output.ToString());
	}

	[Fact]
	public void JumpPausesOncePerPressAndJumpAgainResumes() {
		Assert.Contains("[Paused]", Run("jump", "jump"));
		Assert.Equal(0, Time.timeScale);
		// The empty line releases Jump, so the following jump counts as a new press.
		Assert.DoesNotContain("[Paused]", Run("", "jump"));
		Assert.Equal(1, Time.timeScale);
	}
}
