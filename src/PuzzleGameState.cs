/*
 * Screens of the puzzle quiz; ChangeState shows one panel for each value.
 */
using UnityEngine;

public enum PuzzleGameState
{
	LevelSelecting,
	Playing,
	Pausing,
	Resulting,
}
