/*
 * Runs the whole program once per case on scripted console input, then checks the captured console
 * text. Expected texts are searched in order, so each must appear after the previous match.
 */
using UnityEngine;
using Xunit;

public class GameTests {
	// The example's output on a 1600x1200 screen shows each text in turn; one behind ! not from there on.
	[Theory]
	[InlineData("0 0 1", "bacon (0, 0, -604)")]
	[InlineData("0 600 1", "bacon (0, 0, -590)")]
	[InlineData("0 0 10 click", "bacon: sound", "bacon (-10, 0, -604)", "POKES 3")]
	[InlineData("0 0 300\n0 0 150", "donkey (-12, 0, -597)", "donkey (-12, 0, -587)")]
	[InlineData("0 300 5 click", "donkey: sound", "donkey (-15.2, 0, -595.2)")]
	[InlineData("0 300 30 click", "!duck", "controller: sound", "explosion (-30, 0, -592) (23, 23, 0)", "explosion (-50, 0, -592)", "SCORE 2")]
	[InlineData("0 0 1 click\n0 0 1 click\n0 0 1 click\n0 0 1 click\n0 0 249\n0 0 1 click", "!POKES -1", "PLEASE\n", "PLEASE\n", "GAME OVER. FINAL SCORE 0 | [PLAY AGAIN]")]
	[InlineData("0 0 1 click\n0 0 1 click\n0 0 1 click\n0 0 1 click\n0 350 2", "!SCORE 1", "!explosion")]
	[InlineData("0 0 1", "POKES 4  SCORE 0 | INSTRUCTION: MOUSE & CLICK TO POKE ASS WITH BACON MAKE DUCK IN POCKETS | [QUIT]")]
	[InlineData("1300 1150 1 click\n0 0 1 click", "!POKES 2")]
	[InlineData("0 300 1 click\n0 300 1 click\n0 300 1 click\n0 300 1 click\n0 300 250\n580 430 2 click", "FINAL SCORE 2", "duck (-30, 0, -592)", "duck (-50, 0, -592)", "POKES 4  SCORE 0")]
	public void Shows(string lines, params string[] seen) {
		var output = new StringWriter();
		Console.SetOut(output);
		// Input and output are swapped process-wide before Main runs, so every read takes the
		// scripted lines and every write lands in output.
		Console.SetIn(new StringReader(lines));
		(Screen.width, Screen.height, Engine.quit) = (1600, 1200, false);
		Program.Main();
		var shown = output.ToString();
		foreach (var text in seen)
			if (text[0] == '!') Assert.DoesNotContain(text[1..], shown);
			else {
				Assert.Contains(text, shown);
				// Cutting one character past the match start lets the next text overlap this match
				// but never sit before it; a match at index 40 resumes the search at 41.
				shown = shown[(shown.IndexOf(text) + 1)..];
			}
	}
}
