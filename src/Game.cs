/*
 * Boots the app with a persistent object that logs the storage paths and keeps running in the
 * background at a 60 frame target. After four seconds it loads the main menu and destroys the
 * splash object. The static ChangeState is what the screens here call to switch scenes, setting
 * the orientation each scene expects before loading it.
 */
using UnityEngine;
using System.Collections;

public class Game : MonoBehaviour 
{
		public static GameState gameState;
	
		public GameObject		FakeSplash;

		void Awake () 
		{
				Debug.Log ("============================================================");
				Debug.Log ("DataPath: " + Application.dataPath);
				Debug.Log ("StreamingAssetsPath: " + Application.streamingAssetsPath);
				Debug.Log ("PersistentDataPath: " + Application.persistentDataPath);
				Debug.Log ("TemporaryCachePath: " + Application.temporaryCachePath);
				Debug.Log ("============================================================");

				Application.runInBackground = true;
				Application.targetFrameRate = 60;

				// Kept across scene loads, so the loads done by ChangeState do not destroy it.
				DontDestroyOnLoad (this.gameObject);
		}

		IEnumerator Delay (float duration) 
		{
				yield return new WaitForSeconds (duration);
		}
		
		IEnumerator Start () 
		{
				// Start runs as a coroutine, so the menu load waits four seconds.
				yield return StartCoroutine (Delay (4));
		
				ChangeState (GameState.GS_MainMenu);

				DestroyFakeSplash ();
		}
		
		public void DestroyFakeSplash ()
		{
				Destroy (FakeSplash);
		}
	
		// 游戏状态改变
		public static void ChangeState (GameState state) 
		{
				switch (state) 
				{
						case GameState.GS_MainMenu:
								Screen.orientation = ScreenOrientation.Portrait;
								Application.LoadLevel ("MainMenu");
								break;
			
						case GameState.GS_BookView:
								Screen.orientation = ScreenOrientation.LandscapeLeft;
								Application.LoadLevel ("BookView");
								break;

						case GameState.GS_MovieView:
								Screen.orientation = ScreenOrientation.LandscapeLeft;
								Application.LoadLevel ("MovieView");				
								break;
						
						case GameState.GS_PuzzleGame:
								Screen.orientation = ScreenOrientation.Portrait;
								Application.LoadLevel ("Puzzle");
								break;

						case GameState.GS_EliminateGame:
								Screen.orientation = ScreenOrientation.Portrait;
								Application.LoadLevel ("Eliminate");
								break;
			
						// An unlisted state loads nothing and keeps the orientation, but is still
						// recorded in gameState.
						default:
								break;
				}
		
				gameState = state;
		}
		
		public static bool PlayMovie (string url)
		{
				// Returns the player's result; the movie shows with full controls, fitted to the
				// screen on black.
				return Handheld.PlayFullScreenMovie (url, Color.black, FullScreenMovieControlMode.Full, FullScreenMovieScalingMode.AspectFit);
		}
}
