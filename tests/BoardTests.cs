using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class BoardTests {
	[Theory]
	[InlineData(3, 8)]
	[InlineData(4, 9)]
	[InlineData(5, 10)]
	public void ClicksPlaceOThenXAndALineWins (int level, int winnerLevel) {
		Board(level, 0, 0);
		Transform camera = GameObject.Find("Main Camera").transform;
		Assert.Contains("sound myClip at (0, 0, 0)", Run("click 000"));
		Assert.Equal(0, Cells[0]);
		Assert.Equal("(0, 0, 0)", GameObject.Find("3do(Clone)").transform.position.ToString());
		Assert.Equal("Player 2's turn", Get<TextMesh>("turnText").text);
		Assert.DoesNotContain("sound", Run("click 000"));
		Assert.Equal(1, Count("3do(Clone)"));
		Assert.Contains("sound myClip2 at (1, 0, 0)", Run("click 100"));
		Assert.Equal(1, Cells[100]);
		Assert.Equal("(1, 0, 0)", GameObject.Find("3dx(Clone)").transform.position.ToString());
		Run("click 111", "click 200");
		Assert.Equal("Player 1's turn", Get<TextMesh>("turnText").text);
		Assert.Equal(-1, TicTacToe.winner);
		Assert.Contains("level " + winnerLevel + " loaded", Run("click 222"));
		Assert.Equal(0, TicTacToe.winner);
		Assert.Equal("(2.724, 1.583, -9.597)", camera.position.ToString());
	}

	static TicTacToe Matrix () {
		Run("load 3", "new \"Main Camera\" Camera moveCamera", "new TicTacToe TicTacToe whichWinner", "frames 1");
		return Get<TicTacToe>("TicTacToe");
	}

	[Theory]
	[InlineData("0 10 20")] // along y
	[InlineData("0 101 202")] // a diagonal of the plane y = 0
	[InlineData("2 111 220")] // a space diagonal
	public void ThreeInALineWin (string line) {
		TicTacToe matrix = Matrix();
		foreach (string key in line.Split(' '))
			matrix.updateMatrix(int.Parse(key), 1);
		Assert.Equal(1, TicTacToe.winner);
		Assert.Contains("level 8 loaded", Run("frames 1"));
	}

	[Fact]
	public void MixedLinesAndEmptyCellsDoNotWin () {
		TicTacToe matrix = Matrix();
		matrix.cubeArray[12] = 300;
		matrix.updateMatrix(100, 1);
		foreach (int key in new[] { 0, 200, 2, 22 })
			matrix.updateMatrix(key, 0);
		Assert.Equal(-1, TicTacToe.winner);
		Assert.DoesNotContain("loaded", Run("frames 1"));
	}

	[Fact]
	public void OnlyTheBoardLevelsLoadAWinnerScreen () {
		Run("load 6", "new winner whichWinner", "frames 1");
		Get<whichWinner>("winner").LoadWinnerScene(0);
		Assert.DoesNotContain("loaded", Run("frames 1"));
	}

	[Theory]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	public void NullChangesNothingAndTheSideToMoveShowsItsAbility (int level) {
		Board(level, 0, 2);
		Run("click 000");
		Assert.Equal("texReset", Texture("abilityTex"));
		Run("click 100");
		Assert.Equal("texNull", Texture("abilityTex"));
		Run("click PlayerAbility");
		Assert.Equal(new object[] { 0, 1 }, new object[] { Cells[0], Cells[100] });
		Assert.Equal(1, Count("3do(Clone)") * Count("3dx(Clone)"));
		Assert.False(Get<featureBox>("PlayerAbility").oAbilityDone);
	}

	[Theory]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	public void DoubleTroubleFillsHalfTheClicksPlusOneOfEachMark (int level) {
		Board(level, 1, 0);
		Run("click 000", "click 100", "click 100", "click 200", "click 010", "click PlayerAbility");
		AssertMarksOfEach(3);
		// Clicks past 25 add no cells: 13 of each mark, no cell with two.
		Board(level, 1, 0);
		Run(new[] { "click 000", "click 100" }.Concat(Enumerable.Repeat("click 000", 28)).Append("click PlayerAbility").ToArray());
		AssertMarksOfEach(13);
	}

	static void AssertMarksOfEach (int marks) {
		Assert.Equal(marks, Cells.Values.Cast<int>().Count(v => v == 0));
		Assert.Equal(marks, Cells.Values.Cast<int>().Count(v => v == 1));
		Assert.Equal(marks, Count("3do(Clone)"));
		Assert.Equal(marks, Count("3dx(Clone)"));
	}

	[Theory]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	public void ResetEmptiesTheBoard (int level) {
		Board(level, 2, 0);
		Run("click 000", "click 100", "click PlayerAbility");
		Assert.Equal(0, Count("3do(Clone)") + Count("3dx(Clone)"));
		Assert.DoesNotContain(Cells.Values.Cast<int>(), v => v == 0 || v == 1);
		Run("click 000");
		Assert.Equal(0, Cells[0]);
	}

	[Theory]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	public void GameChangerMovesTwiceInARow (int level) {
		Board(level, 0, 3);
		Run("click 000", "press PlayerAbility", "click 100", "click 200", "click 010");
		Assert.Equal(new object[] { 0, 1, 1, 0 }, new object[] { Cells[0], Cells[100], Cells[200], Cells[10] });
	}

	[Theory]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	public void SwitcherooSwapsXAndO (int level) {
		Board(level, 4, 4);
		Run("click 000", "click 100", "click PlayerAbility");
		Assert.Equal(new object[] { 1, 0 }, new object[] { Cells[0], Cells[100] });
		Assert.Equal("(0, 0, 0)", GameObject.Find("3dx(Clone)").transform.position.ToString());
		Assert.Equal("(1, 0, 0)", GameObject.Find("3do(Clone)").transform.position.ToString());
		Assert.Equal(1, Count("3do(Clone)") * Count("3dx(Clone)"));
		// The other side's switcheroo swaps again.
		Run("click 200", "click PlayerAbility");
		Assert.Equal(new object[] { 0, 1, 1 }, new object[] { Cells[0], Cells[100], Cells[200] });
	}
}
