/*
 * Runs a timed multiple-choice quiz level: the player picks a level, answers a fixed number of
 * puzzles against a countdown, then sees a pass or fail screen. Start wires the button listeners
 * and opens level selection. Play copies the level's puzzles and switches to Playing, after which
 * Update advances the timer each frame. PuzzleView reports each answer through OnNextPuzzle, which
 * scores it and either shows the next puzzle or calls Result; Tick also calls Result when time
 * runs out. On a pass, Result unlocks and saves the next level and adds to the stored money
 * balance, and ChangeState keeps exactly one panel visible.
 */
using UnityEngine;
using System.Collections.Generic;

public class PuzzleGame : MonoBehaviour
{		
	/// <summary>
	/// Current screen. It only changes through ChangeState, and Update runs the timer only while it
	/// is Playing.
	/// </summary>
	public PuzzleGameState gameState = PuzzleGameState.LevelSelecting;
	public int passPuzzlesResult = 0;
	public bool testResult = false; 
	public float playingTime = 0.0f;
	/// <summary>
	/// Puzzles of the running test, copied from the selected level in Play and indexed by
	/// currentPuzzle.
	/// </summary>
	public Puzzle[] currentTestPuzzles;

	public GameObject levelSelectingGameObject;
	public GameObject playingGameObject;
	public PuzzleView puzzleView;
	public GameObject pausingGameObject;
	public GameObject resultingGameObject;
	public GameObject passTest;
	public GameObject failedTest;
	public GameObject[] backToLevelSelectingButtons;
	public GameObject continueButton;
	public GameObject quitButton;

	public UILabel playingTimeLabel;
	public UISlider playingTimeBar;
	public UILabel puzzleNumber;

	public int currentLevel = -1;
	public int currentPuzzle = -1;
	public int testPuzzlesCount = -1;
	public int passLevelPuzzlesCount = -1;
	public float timeOut = 60.0f;
	
	public PuzzleDatabase puzzleLevels;
	public GameObject[] levelButtons;
	
    public UILabel passLabel;

	/// <summary>
	/// Hints of the puzzles answered wrongly in the current test, in answer order. Play clears it,
	/// and Result reads it back newest first.
	/// </summary>
	List<string> hintStringsList = new List<string>();
	
	void Awake ()
	{
	}
	
	// Use this for initialization
	void Start ()
	{
		RegisterEvent ();
		StartLevelSelect ();
	}
	
	private void RegisterEvent()
	{
		for (int i = 0; i < levelButtons.Length; i++) {
			UIEventListener.Get (levelButtons[i]).onClick = OnSelectLevel;
		}
		
		for (int i = 0; i < backToLevelSelectingButtons.Length; i++) {
			UIEventListener.Get (backToLevelSelectingButtons[i]).onClick = OnBackToLevelSelecting;
		}
		
		UIEventListener.Get (continueButton).onClick = OnContinueGame;
		UIEventListener.Get (quitButton).onClick = OnQuitGame;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The timer advances only while Playing, so the pause and result screens freeze
		// playingTime.
		if (gameState == PuzzleGameState.Playing) {
			Tick (Time.deltaTime);
		}
        else if(Application.platform == RuntimePlatform.Android)
        {
            // On Android the Escape key returns to the main menu, but only from the level list.
            if(Input.GetKeyDown(KeyCode.Escape) && gameState==PuzzleGameState.LevelSelecting)
             Game.ChangeState(GameState.GS_MainMenu);
        }
	}
	
	void OnApplicationFocus (bool focusStatus)
	{
		// Pauses whenever focus changes while a test is running, whether focus is gained or lost.
		if (gameState == PuzzleGameState.Playing) {
			Pause(true);
		}
	}
	
	void OnSelectLevel (GameObject go)
	{
		for (int i = 0; i < levelButtons.Length; i++)
        {
			if (go == levelButtons[i]) {
				SelectLevel (i);
				Play ();
				break;
			}
		}
	}
	
	void OnBackToLevelSelecting (GameObject go)
	{
		StartLevelSelect ();
	}
	
	void OnContinueGame (GameObject go)
	{
		Pause (false);
	}
	
	public void OnNextPuzzle (GameObject go)
	{
		if( CheckPuzzleAnswer ())
		{
			//答对
			passPuzzlesResult ++;
		}else
		{
			//答错
			//将hint保存起来
			hintStringsList.Add(currentTestPuzzles[currentPuzzle].hintString);
		}
		
		// Example: with 5 test puzzles, answering the one at index 4 fails 5 < 5, so the test
		// ends.
		if (currentPuzzle + 1 < testPuzzlesCount) {
			DisplayPuzzle (currentPuzzle + 1);
		} else
        {
			Result ();
		}
	}
	
	void OnQuitGame (GameObject go)
	{
		Game.ChangeState(GameState.GS_MainMenu);
	}
	
	void UpdateTimer ()
	{
		// Example: timeOut 60 and playingTime 12.4 leave 47 seconds, shown as 00:47 with the bar
		// at 47/60, about 0.78.
		int secondsLeft = (int)(timeOut - playingTime);
		
		int minute = secondsLeft/60;
		int second = secondsLeft%60;
		
		playingTimeLabel.text = "Time: " + minute.ToString ("00") + ":" + second.ToString ("00");
		playingTimeBar.sliderValue = secondsLeft/timeOut;
	}
	
	void DisplayPuzzleNumber ()
	{
		puzzleNumber.text = (currentPuzzle+1).ToString () + "/" + testPuzzlesCount.ToString ();
	}
	
	void DisplayPuzzle (int index)
	{
		print ("index:"+index);
		print ("curTestPuLen:"+ currentTestPuzzles.Length);
        // An index past the copied puzzles is ignored, and currentPuzzle stays unchanged.
        if (index < currentTestPuzzles.Length)
        {
		currentPuzzle = index;
		puzzleView.DisplayPuzzle (currentTestPuzzles[currentPuzzle]);
		DisplayPuzzleNumber ();
		}
	}
	
	bool CheckPuzzleAnswer ()
	{
		// PuzzleView sets answerIndex just before it calls OnNextPuzzle, so this compares the
		// button that was just pressed.
		return puzzleView.answerIndex == currentTestPuzzles[currentPuzzle].correctAnswer;
	}
	
	public void ChangeState (PuzzleGameState state)
	{
		switch (state) {
			case PuzzleGameState.LevelSelecting:
				// The QuitGame child under the level list is reactivated on each return to it.
				ExtendedGameObject.GetChild (levelSelectingGameObject, "QuitGame").SetActive(true);
				levelSelectingGameObject.SetActive (true);
				playingGameObject.SetActive (false);
				pausingGameObject.SetActive (false);
				resultingGameObject.SetActive (false);
				break;
			case PuzzleGameState.Playing:
				levelSelectingGameObject.SetActive (false);
				playingGameObject.SetActive (true);
				pausingGameObject.SetActive (false);
				resultingGameObject.SetActive (false);
				break;
			case PuzzleGameState.Pausing:
				levelSelectingGameObject.SetActive (false);
				playingGameObject.SetActive (false);
				pausingGameObject.SetActive (true);
				resultingGameObject.SetActive (false);
				break;
			case PuzzleGameState.Resulting:
				levelSelectingGameObject.SetActive (false);
				playingGameObject.SetActive (false);
				pausingGameObject.SetActive (false);
				resultingGameObject.SetActive (true);
				break;
		}
		
		gameState = state;
	}
	
	public void SelectLevel (int level)
	{
		currentLevel = level;
	}
	
	public void StartLevelSelect ()
	{
		puzzleLevels.Load ();
		
		for (int i = 0; i < levelButtons.Length; i++) {
            // The first three levels can always be selected; the rest follow their saved locked
            // flag, which is loaded just above.
            if (i <= 2)
            {
                levelButtons[i].GetComponent<UIImageButton>().isEnabled = true;
            }
            else
            {
			    levelButtons[i].GetComponent<UIImageButton>().isEnabled = !puzzleLevels.puzzleLevels[i].isLocked;
            }
		}
		
		ChangeState (PuzzleGameState.LevelSelecting);
	}
	
	public void Play ()
	{
		playingTime = 0.0f;
		PuzzleLevel pl = puzzleLevels.puzzleLevels[currentLevel];

		testPuzzlesCount = pl.testPuzzlesCount;
		passLevelPuzzlesCount = pl.passLevelPuzzlesCount;
		passPuzzlesResult = 0;

		hintStringsList.Clear();
		
		timeOut = pl.timeout;
		
		// The level's puzzles array must hold at least testPuzzlesCount entries, and only that
		// many are used, taken from the start.
		currentTestPuzzles = new Puzzle[testPuzzlesCount];
		for (int i = 0; i < testPuzzlesCount; i++) {
			currentTestPuzzles[i] = pl.puzzles[i];
		}
		
		// The first puzzle is drawn before the Playing panel is shown.
		DisplayPuzzle (0);
		
		ChangeState (PuzzleGameState.Playing);
	}
	
	public bool Tick (float deltaTime)
	{
		playingTime += deltaTime;
		
		// On timeout, Result switches to Resulting, so Update stops calling Tick.
		if (playingTime >= timeOut) {
			Result ();
			return false;
		} else {
			UpdateTimer ();
			return true;
		}
	}
	
	public void Pause (bool pause)
	{
		if (pause) {
			ChangeState (PuzzleGameState.Pausing);
		} else {
			ChangeState (PuzzleGameState.Playing);
		}
	}
	
	void saveMoney2EliminateDeposit(int number)
	{
		// Adds to the existing Money balance in PlayerPrefs; a missing key reads as 0.
		int currentNumber = PlayerPrefs.GetInt("Money");
		
		PlayerPrefs.SetInt("Money", number + currentNumber);
	}
	
	public void Result ()
	{
		// Example: with passLevelPuzzlesCount 3, the test passes with 3 or more correct answers.
		testResult = passPuzzlesResult >= passLevelPuzzlesCount;
		
		passTest.SetActive (testResult);
		failedTest.SetActive (!testResult);
		
		if (testResult) {
			// Only a level that is not the last one unlocks and saves its successor and pays
			// money; clearing the last level shows a completion message instead.
			if (currentLevel+1<puzzleLevels.puzzleLevelsCount)
            {
	            puzzleLevels.puzzleLevels[currentLevel+1].isLocked = false;
				puzzleLevels.Save ();

				saveMoney2EliminateDeposit(100000);
			}
			else
			{
				passLabel.text="闯关成功！";
			}
		} else {
			// Shows the two most recent wrong-answer hints, newest first; a hint that does not
			// exist becomes empty text.
			ExtendedGameObject.GetChild (failedTest, "FailTestHint1").GetComponent<UILabel>().text = hintStringsList.Count >= 1 ? hintStringsList[hintStringsList.Count - 1] : "";
			ExtendedGameObject.GetChild (failedTest, "FailTestHint2").GetComponent<UILabel>().text = hintStringsList.Count >= 2 ? hintStringsList[hintStringsList.Count - 2] : "";
		}

		ChangeState (PuzzleGameState.Resulting);
	}
}

/// <summary>
/// Serializable level data: how many puzzles a test uses, how many must be correct, the time limit
/// and the locked flag.
/// </summary>
[System.Serializable]
public class PuzzleLevel
{
	public int testPuzzlesCount = 0;
	public int passLevelPuzzlesCount = 0;
	public float timeout = 0.0f;
	public bool isLocked = false;
	public Puzzle[] puzzles;
	
	public int puzzlesCount
	{
		get
		{
			// Reports 0 when no puzzle array is assigned.
			if (puzzles != null)
				return puzzles.Length;
			else
				return 0;
		}
	}
}
