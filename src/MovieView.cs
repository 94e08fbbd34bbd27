/*
 * Plays the first listed movie on Start, and each button plays the movie at its own index; the
 * quit button or the Android back key returns to the main menu.
 */
using UnityEngine;

public class MovieView : MonoBehaviour 
{
		public GameObject		quitButton;
		public GameObject[]		movieButtons;
		
		public MovieList		movies;

		void Awake ()
		{
		}

		void Update ()
		{
				if (Application.platform == RuntimePlatform.Android)
				{
						if (Input.GetKeyDown (KeyCode.Escape) == true) 
						{
								Game.ChangeState (GameState.GS_MainMenu);
						}
				}
		}

		void Start ()
		{
				RegisterEvent ();
		
				// Needs at least one entry in movies.
				Game.PlayMovie (movies.movies[0]);
		}

		private void RegisterEvent ()
		{
				for (int i = 0 ; i < movieButtons.Length ; i ++)
				{
						UIEventListener.Get (movieButtons[i]).onClick = OnSelectMovie;
				}
		
				UIEventListener.Get (quitButton).onClick = OnQuitButton;
		}
		
		private void OnSelectMovie (GameObject go)
		{
				// Button i plays movie i, so movieButtons needs at least moviesCount entries; a
				// button not found plays nothing.
				for (int i = 0 ; i < movies.moviesCount ; i ++)
				{
						if (go == movieButtons[i])
						{
								Game.PlayMovie (movies.movies[i]);
								return;
						}
				}
		}
		
		private void OnQuitButton (GameObject go)
		{
				Game.ChangeState (GameState.GS_MainMenu);
		}
}
