/*
 * Lists the screens of the elimination game, from level selection to help.
 */
using UnityEngine;

public enum EliminateGameState
{
	LevelSelecting,
	LevelSelectionConfirm,
	Playing,
	Pausing,
	Resulting,
	Helping,
}
