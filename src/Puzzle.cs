/*
 * Serializable data for one question, its answer strings, a correctAnswer number and a hint;
 * answersCount is 0 when answers is null.
 */
using UnityEngine;

[System.Serializable]
public class Puzzle
{
		public int					answersCount
		{
				get
				{
						if (answers != null)
						{
								return answers.Length;
						}
						return 0;
				}
		}

		public string 				questionString;
		public string[]				answers;
		public int					correctAnswer;
		public string				hintString;
}
