/*
 * Holds one level's goal distance, time limit and lock state as serializable data.
 */
using UnityEngine;
using System;

[Serializable]
public class EliminateLevel
{
	public float passLevelDistance;
	public float timeout;
	public bool isLocked;
}
