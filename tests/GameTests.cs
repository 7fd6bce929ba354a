/*
 * Drives Program frame by frame with xUnit and checks what the stubs print, along with fields of
 * the loaded main script. Console output goes to one writer per test instance, and Frame empties
 * it first so each assertion sees a single frame's lines. Program and skrypt keep static state, so
 * tests that need a known ball count set skrypt.numberOfBall before loading.
 */
using UnityEngine;
using Xunit;

public class GameTests {
	readonly StringWriter printed = new();

	public GameTests() { Console.SetOut(printed); }

	string Frame(string words) {
		printed.GetStringBuilder().Clear();
		Program.Frame(words);
		return printed.ToString();
	}

	[Theory]
	[InlineData("1", 0, 50, 6.5f)]
	[InlineData("2", 4, 99, 6.5f)]
	[InlineData("3", 0, 50, 3.5f)]
	public void MenuKeyLoadsGameInItsMode(string key, int balls, int winValue, float height) {
		Program.Load("menulevel");
		var output = Frame(key);
		Assert.StartsWith("play load 0.5\nload gra\n", output);
		// Counts "instantiate" lines, one per ball spawned; for example, key "2" expects 4.
		Assert.Equal(balls, output.Split("instantiate").Length - 1);
		var game = (skrypt)Program.scripts[0];
		Assert.Equal(winValue, game.winValue);
		Assert.Equal(height, game.rightPaddle.transform.localScale.y);
	}

	[Theory]
	[InlineData("escape", "play load 0.5\nquit\n")]
	[InlineData("4", "play load 0.5\nquit\n")]
	[InlineData("click", "load gra\n")]
	[InlineData("5", "")]
	public void MenuQuitsClicksOrIgnores(string words, string expected) {
		// The count is static and may have been changed by an earlier test.
		skrypt.numberOfBall = 1;
		Program.Load("menulevel");
		Assert.Equal(expected, Frame(words));
	}

	[Fact]
	public void EachPaddleFollowsItsAxis() {
		Program.Load("gra");
		// Axis values 1 and -1 come out as paddle velocities 30 and -30.
		Assert.EndsWith("paddles 30 -30\n", Frame("Vertical=1 Vertical2=-1"));
	}

	[Fact]
	public void MusicPlaysOnFirstFrameOnly() {
		Program.Load("gra");
		Assert.StartsWith("play music 0.4\n", Frame(""));
		Assert.DoesNotContain("play", Frame(""));
	}

	[Fact]
	public void PPausesAndResumes() {
		Program.Load("gra");
		// An empty frame first lets the music play, so the pause sound leads the next frame's
		// output.
		Frame("");
		Assert.StartsWith("play pause 0.7\nscore 0:0 time 0", Frame("p"));
		Assert.StartsWith("play pause 0.7\nscore 0:0 time 1", Frame("p"));
	}

	[Fact]
	public void EscapeInGameLoadsMenu() {
		Program.Load("gra");
		Frame("");
		Assert.Equal("load menulevel\n", Frame("escape"));
	}

	[Fact]
	public void WinPlaysOnceAndHoldsTime() {
		skrypt.numberOfBall = 1;
		Program.Load("gra");
		((skrypt)Program.scripts[0]).leftScore = 49;
		Assert.Contains("play winning 0.7\nscore 50:0 time 0", Frame("goal=L"));
		// On the next frame the winning sound does not play again and time stays at 0.
		Assert.StartsWith("score 50:0 time 0", Frame(""));
	}
}
