/*
 * Checks that the movie view plays the first movie on opening, that a movie button plays its own
 * movie, and that both quit and back return to the menu.
 */
using Xunit;

public class MovieViewTests : Run
{
	[Fact]
	public void OpeningPlaysTheFirstMovieAndEachButtonItsOwn()
	{
		Assert.Contains("Movie playing: TrainHistory.mp4", Do("wait 5", "click MovieButton"));
		Assert.Contains("Movie playing: StationTour.mp4", Do("click MovieButton3"));
		Assert.Contains("MainMenuView/MovieButton", Do("click QuitButton", "show"));
		Do("click MovieButton");
		Assert.Contains("MainMenuView/MovieButton", Do("back", "show"));
	}
}
