/*
 * Runs the quiz game through the Run harness. Questions are answered using each loaded puzzle's
 * correctAnswer, so the results don't depend on the order the questions come in. Answer chooses
 * right or wrong for each question from a mask. The tests check the pass threshold, the failure
 * hints, the clock, level locks and coins kept in PlayerPrefs across a Restart, and
 * PuzzleDatabase's save, load and delete.
 */
using UnityEngine;
using Xunit;

public class PuzzleTests : Run
{
	public PuzzleTests()
	{
		Do("wait 5", "click GameButton", "click PuzzleGameButton");
	}

	/// <summary>
	/// Answers the run's ten questions, wrong where the mask says so, and returns what followed.
	/// </summary>
	private string Answer(params bool[] wrong)
	{
		PuzzleGame game = Find<PuzzleGame>();
		for (int i = 0; i < 10; i++)
		{
			int right = game.currentTestPuzzles[i].correctAnswer;
			// Buttons are numbered from 1 and answers from 0. A right answer of 2 presses
			// AnswerButton3, and a wrong one presses (2+1)%4+1, which is AnswerButton4. A right
			// answer of 3 wraps round to AnswerButton1 when wrong. Entries missing from the mask
			// count as right.
			Do("press AnswerButton" + ((wrong.Length > i && wrong[i] ? right + 1 : right) % 4 + 1));
		}
		return Do("show");
	}

	[Fact]
	public void PassingALevelUnlocksTheNextAndAddsCoinsThatOutliveTheRun()
	{
		string levels = Do("show");
		// A newline straight after a button name means the button has no "disabled" mark.
		Assert.Contains("LevelButton3\n", levels);
		Assert.Contains("LevelButton4: disabled", levels);
		Assert.Contains("LevelButton20: disabled", levels);

		string question = Do("click LevelButton3", "show");
		Assert.Contains("PuzzleNumber: \"1/10\"", question);
		Assert.Contains("PlayingTimeLabel: \"Time: 01:59\"", question);
		Assert.Contains("AnswerLabel4: \"", question);
		Assert.Contains("PuzzleNumber: \"2/10\"", Do("press AnswerButton" + (Find<PuzzleGame>().currentTestPuzzles[0].correctAnswer + 1), "show"));
		// Pausing, backing out and picking the level again starts a new run.
		Do("focus", "click BackToLevelSelectingButton", "click LevelButton3");
		Assert.Contains("PassTest", Answer());
		Assert.Contains("LevelButton4\n", Do("click BackToLevelSelectingButton", "show"));
		Do("quit");

		Restart();
		Do("wait 5", "click GameButton", "click PuzzleGameButton");
		Assert.Contains("LevelButton4\n", Do("show"));
		Assert.Contains("LevelButton5: disabled", Do("show"));
		// Passing level 3 paid 100000 coins, and they are still there after the restart.
		Assert.Equal(100000, PlayerPrefs.GetInt("Money"));

		Assert.Contains("MainMenuView", Do("back", "show"));
		Do("click GameButton", "click PuzzleGameButton");
		Assert.Contains("MainMenuView", Do("click QuitGame", "show"));
	}

	[Fact]
	public void EightRightPassAndFewerFailWithTheLastTwoHintsNewestFirst()
	{
		Do("click LevelButton1");
		// Two wrong answers still pass, but four fail. The hints show the last two wrong
		// questions, question 7 first and then question 4.
		Assert.Contains("PassTest", Answer(true, false, true));
		Do("click BackToLevelSelectingButton", "click LevelButton1");
		string failed = Answer(false, true, false, true, false, false, true);
		Assert.DoesNotContain("PassTest", failed);
		PuzzleGame game = Find<PuzzleGame>();
		Assert.Contains("FailTestHint1: \"" + game.currentTestPuzzles[6].hintString.Replace("\r\n", "\\n") + "\"", failed);
		Assert.Contains("FailTestHint2: \"" + game.currentTestPuzzles[3].hintString.Replace("\r\n", "\\n") + "\"", failed);
	}

	[Fact]
	public void PauseStopsTheClockAndTimeRunningOutFails()
	{
		Do("click LevelButton2", "wait 10");
		Assert.Contains("PausingGameObject/ContinueButton", Do("focus", "show"));
		// The sixty seconds of pause don't count, so only the ten seconds before the pause come
		// off the clock.
		Do("wait 60");
		Assert.Contains("Time: 01:49", Do("click ContinueButton", "show"));
		// Running out of time fails with an empty hint.
		string result = Do("wait 110", "show");
		Assert.Contains("FailedTest/FailTestHint1: \"\"", result);
		Assert.DoesNotContain("PassTest", result);
	}

	[Fact]
	public void TheLastLevelUnlocksNothingAndSavedLocksAreReadBackOrDeleted()
	{
		// Setting the lock of level index 19 to 0 opens the last level, and passing it pays no
		// coins.
		PlayerPrefs.SetInt("PuzzleLevelLock19", 0);
		Do("click QuitGame", "click GameButton", "click PuzzleGameButton", "click LevelButton20");
		Assert.Contains("PassLabel: \"闯关成功！\"", Answer());
		Assert.Equal(0, PlayerPrefs.GetInt("Money"));

		PuzzleDatabase database = Find<PuzzleDatabase>();
		// Save and Load keep the change, while Delete then Load restores the defaults, with only
		// the first level open.
		database.puzzleLevels[7].isLocked = false;
		database.Save();
		database.Load();
		Assert.False(database.puzzleLevels[7].isLocked);
		database.Delete();
		database.Load();
		Assert.True(database.puzzleLevels[7].isLocked);
		Assert.True(database.puzzleLevels[19].isLocked);
		Assert.False(database.puzzleLevels[0].isLocked);
	}

	[Fact]
	public void TheHintedAnswersAreTheKeys()
	{
		PuzzleLevel[] levels = Find<PuzzleDatabase>().puzzleLevels;
		// Each tuple gives a level index, a puzzle index and the answer expected at correctAnswer.
		foreach ((int level, int puzzle, string answer) in new[] { (0, 9, "以上全是"), (2, 5, "列车长"), (4, 7, "40条"), (8, 0, "40条"), (13, 5, "两种") })
		{
			Puzzle p = levels[level].puzzles[puzzle];
			Assert.Equal(answer, p.answers[p.correctAnswer]);
		}
	}
}
