/*
 * Holds movie paths set in the scene; moviesCount is 0 when the array is null.
 */
using UnityEngine;

public class MovieList : MonoBehaviour 
{
		public int	moviesCount
		{
				get
				{
						if (movies != null)
						{
								return movies.Length;
						}
						return 0;
				}
		}

		public string[]		movies;
}
