/*
 * xUnit tests that drive the example as the console would: Run loads the main menu, feeds each
 * command line to Player.Type and returns the printed screen, and Board counts the listed circles.
 * All state is static, so each run's Load clears the scene, while PlayerPrefs and Application.quit
 * keep their values between tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Jobs {
	static string	Run (params string[] lines) {
		Player.Load("MainMenu");
		foreach (var line in lines) Player.Type(line);
		return Player.Screen();
	}
	static int	Board (string s) { return s.Split('\n').Count(l => l.StartsWith("Circle ")); }

	[Fact]
	public void	MenuPlay () {
		var s = Run("Play");
		Assert.StartsWith("Game\nCanvas\nTitle: Player 1's Turn", s);
		Assert.Equal(2, PlayerPrefs.GetInt("Players"));
		Assert.InRange(Board(s), 7, 16);
	}
	[Fact]
	public void	MenuCustom () { Assert.StartsWith("Custom\n", Run("Custom")); }
	[Fact]
	public void	MenuQuit () {
		Run("Quit");
		Assert.True(Application.quit);
	}
	/// <summary>
	/// Each pair is refused, so the scene stays Custom; 5 players with 10 circles pass in Continue.
	/// </summary>
	[Theory, InlineData("6", "10"), InlineData("0", "10"), InlineData("3", "0"), InlineData("3", "101"), InlineData("", "10"), InlineData("3", "x")]
	public void	ContinueRefuses (string players, string circles) {
		Assert.StartsWith("Custom\n", Run("Custom", "Players " + players, "Circles " + circles, "Continue"));
	}
	[Fact]
	public void	Continue () {
		Assert.Equal(10, Board(Run("Custom", "Players 5", "Circles 10", "Continue")));
		Assert.Equal(5, PlayerPrefs.GetInt("Players"));
		// With Circles left empty, Continue still proceeds, laying out between 5 and 99 circles.
		Assert.InRange(Board(Run("Custom", "Players 1", "Continue")), 5, 99);
	}
	[Fact]
	public void	StartLaysOutBoard () {
		var s = Run("Custom", "Players 2", "Circles 10", "Continue");
		Assert.Contains("\nCircle 1:1 -168.75,200 68x68", s);
		Assert.EndsWith("\nCircle 3:2 -56.25,-200 68x68", s);
	}
	[Fact]
	public void	Take () {
		var s = Run("Custom", "Players 2", "Circles 10", "Continue", "1");
		Assert.Contains("Player 2's Turn", s);
		Assert.Equal(9, Board(s));
		Player.Type("2");
		Assert.Contains("Player 1's Turn", s = Player.Screen());
		Assert.Equal(7, Board(s));
	}
	[Fact]
	public void	TakeLastWins () {
		// The early tap does not end the game; after player 1 takes 3 of the 4 circles, player 2's
		// move wins.
		var s = Run("Custom", "Players 2", "Circles 4", "Continue", "tap", "3", "2");
		Assert.Contains("Player 2 WINS!!!\nSub: Tap again to return to the main menu", s);
		// Scene[0] is the Canvas object, made first by Load, and its only component is Play.
		Assert.Equal(Color.green, ((Play)GameObject.Scene[0].components[0]).Title.color);
		Player.Type("tap");
		Assert.Equal("MainMenu", Player.Level);
	}
}
