/*
 * Shows one puzzle's question and four answers, and turns an answer button press into the next
 * step of PuzzleGame.
 */
using UnityEngine;

public class PuzzleView : MonoBehaviour
{
	public UILabel questionString;
	
	public int answerIndex = 0;
	public UIButton[] answerButtons;
	public UILabel[] answerLabels;
	
	public PuzzleGame puzzleGame;
	
	void Awake ()
	{
	}
	
	// Use this for initialization
	void Start ()
	{
		RegisterEvent ();
	}
	
	private void RegisterEvent ()
	{
		for (int i = 0; i < answerButtons.Length; i++) {
			UIEventListener.Get (answerButtons[i].gameObject).onPress = OnSelectAnswer;
		}
	}
	
	private void OnSelectAnswer (GameObject go, bool state /* press state */ )
	{
		// Acts on press-down only. It stores the pressed button's index before OnNextPuzzle reads
		// it through CheckPuzzleAnswer.
		if (state) {
			for (int i = 0; i < answerButtons.Length; i++) {
				if (go == answerButtons[i].gameObject) {
					answerIndex = i;
					puzzleGame.OnNextPuzzle (go);
					break;
				}
			}
		}
	}
	
	public void DisplayPuzzle (Puzzle puzzle)
	{
		questionString.text = puzzle.questionString;
		// Always fills four labels, so both answers and answerLabels need at least four entries.
		for (int i = 0; i < 4; i++) {
			answerLabels[i].text = puzzle.answers[i];
		}
	}

}
