using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Each test plays the built example with keys on its standard input and reads its lines back.
public class GameTests
{
	static string[] Play(params string[] frames)
	{
		var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll"))
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		};
		using var game = Process.Start(start);
		game.StandardInput.Write(string.Join("\n", frames) + "\n");
		// Closing ends the example's read loop; without it ReadToEnd would wait forever.
		game.StandardInput.Close();
		// This drops the empty piece after the last newline.
		var lines = game.StandardOutput.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		game.WaitForExit();
		return lines;
	}

	// A frame turns 2 degrees about the body centre; the first key pivots on the end, the second turns back.
	[Theory]
	[InlineData("a", "s", "bodycenter (-7.00, 0.00, 0.00) end (-4.00, 0.10, 0.00) |", "bodycenter (-6.99, -0.10, 0.00) end (-4.00, 0.10, 0.00) |")]
	[InlineData("n", "m", "| bodycenter2 (7.00, 0.00, 0.00) end2 (4.00, -0.10, 0.00)", "| bodycenter2 (6.99, 0.10, 0.00) end2 (4.00, -0.10, 0.00)")]
	public void GladiatorTurnsAboutBodyThenEndAndBack(string pivotKey, string turnKey, string aboutBody, string aboutEnd)
	{
		var lines = Play("", pivotKey, turnKey);
		// lines[1] to lines[3] follow the three frames; this line comes before them.
		Assert.Equal("720 ,  1280", lines[0]);
		Assert.Contains(aboutBody, lines[1]);
		Assert.Contains(aboutEnd, lines[2]);
		Assert.Contains(aboutBody, lines[3]);
		// Its own stick touches its body from the first frame, and wins nothing.
		Assert.Equal(4, lines.Length);
	}

	[Fact]
	public void WallsTurnEachStickBackAtTheScreenEdge()
	{
		// Null entries join as empty lines, so this plays 400 frames with no key down.
		var positions = Play(new string[400]).Skip(1)
			.Select(line => Regex.Matches(line, @"-?\d+\.\d+").Select(number => float.Parse(number.Value, CultureInfo.InvariantCulture)).ToArray())
			.ToList();
		// The edge is 8.89 from the middle; one frame moves an end about 0.1.
		Assert.InRange(positions.Min(numbers => numbers[3]), -9f, -8.8f);
		// A line holds three numbers per position, so index 3 is end's x and index 9 is end2's x.
		Assert.InRange(positions.Max(numbers => numbers[9]), 8.8f, 9f);
	}

	[Theory]
	[InlineData("n", "Player1 won (1 times)")]
	[InlineData("a", "Player2 won (1 times)")]
	public void StickThatHitsTheOtherGladiatorWinsAndResetsBoth(string walkingKey, string win)
	{
		// Pressed on frames 1, 91, 181, ...: the gladiator walks at the other one.
		var lines = Play(Enumerable.Range(0, 400).Select(frame => frame % 90 == 0 ? walkingKey : "").ToArray());
		// The line after the win is printed after that frame, with both gladiators already reset.
		var reset = lines[Array.IndexOf(lines, win) + 1];
		Assert.Matches(@"^bodycenter \(-7\.00, 0\.00, 0\.00\) .* bodycenter2 \(7\.00, 0\.00, 0\.00\)", reset);
		Assert.Single(lines, line => line.Contains("won"));
	}
}
