/*
 * Drives the main menu scene: the private ChangeState swaps two panels, the main buttons and a
 * games submenu, while book, movie and game buttons hand off to Game.ChangeState to load another
 * scene. Click handlers are wired once in Start. On Android the back key quits from the main panel
 * and returns to it from the games panel.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour 
{
		/// <summary>
		/// Holds the enum's default value until ChangeState runs; the back key reads it.
		/// </summary>
		private MainMenuState		currentState;
		
		public GameObject			bookButton;
		public GameObject			movieButton;
		public GameObject			gameButton;
		
		public GameObject			puzzleGameButton;
		public GameObject			eliminateGameButton;
		
		public GameObject			mainMenuView;
		public GameObject			gameMenuView;
		public GameObject			gameMenuBackButton;

		void Start ()
		{
				RegisterEvent ();
		}
    
		void Update ()
		{
				if (Application.platform == RuntimePlatform.Android)
				{
					if (Input.GetKeyDown (KeyCode.Escape) == true) 
					{
						// 主菜单
						if (currentState == MainMenuState.MainMenu) 
						{
							Application.Quit ();
						} 
						// 游戏主菜单
						else if (currentState == MainMenuState.GameMenu) 
						{
								ChangeState (MainMenuState.MainMenu);
						}
					}
				}
		}
    
    private void RegisterEvent ()
    {
    	// Assigning onClick replaces any handler already on that listener.
    	UIEventListener.Get(bookButton).onClick 				= OnBookButton;
    	UIEventListener.Get(movieButton).onClick				= OnMovieButton;
    	UIEventListener.Get(gameButton).onClick					= OnGameMenuButton;
    	
    	UIEventListener.Get(gameMenuBackButton).onClick	= OnGameMenuBackButton;
    	
    	UIEventListener.Get(eliminateGameButton).onClick = OnEliminateButton;
    	UIEventListener.Get(puzzleGameButton).onClick = OnPuzzleButton;
    }
    
    private void OnBookButton (GameObject go)
    {
			Game.ChangeState (GameState.GS_BookView);
    }
		
    private void OnMovieButton (GameObject go)
    {
			Game.ChangeState (GameState.GS_MovieView);
    }
    
    private void OnGameMenuButton (GameObject go)
    {
			ChangeState (MainMenuState.GameMenu);
    }
		
		/// <summary>
		/// Only the two known states change anything; each hides the other panel before showing its
		/// own.
		/// </summary>
		private void ChangeState (MainMenuState state)
		{
				if (state == MainMenuState.MainMenu) 
				{
						gameMenuView.SetActive (false);
						mainMenuView.SetActive (true);

						currentState = MainMenuState.MainMenu;
				} 
				else if (state == MainMenuState.GameMenu)
				{
						mainMenuView.SetActive (false);
						gameMenuView.SetActive (true);

						currentState = MainMenuState.GameMenu;
				}
		}
		
		private void OnGameMenuBackButton (GameObject go)
		{
				ChangeState (MainMenuState.MainMenu);
		}
		
		////////////////////////////////////////////////////////////////////////////////
		
		private void OnEliminateButton (GameObject go)
		{
				Game.ChangeState (GameState.GS_EliminateGame);
		}
		
		private void OnPuzzleButton (GameObject go)
		{
				Game.ChangeState (GameState.GS_PuzzleGame);
		}
}
