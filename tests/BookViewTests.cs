/*
 * Drives the book reader through the Run harness: Do sends clicks, swipes, pinches and waits, and
 * "show" prints the scene as text that the tests search. The constructor opens the book list, so
 * every test starts there. The tests cover three areas: turning pages within the book's bounds,
 * zoom and pan limits, and capturing and sharing a picture, which happens only once per visit.
 */
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class BookViewTests : Run
{
	public BookViewTests()
	{
		// The five-second wait lets startup finish before the first click.
		Do("wait 5", "click BookButton");
	}

	[Fact]
	public void ReadingTurnsPagesByButtonsAndSwipesWithinTheBook()
	{
		Assert.DoesNotContain("PageView", Do("show"));
		string page = Do("click BooksButton1", "show");
		Assert.Contains("PageNumber: \"1/5\"", page);
		Assert.Contains("PageNumberBar: slider 0.00", page);
		Assert.Contains("Image: texture 01_", page);

		// Going back from page 1 stays on 1/5, so page turning stops at the first page.
		Assert.Contains("\"1/5\"", Do("click PrePageButton", "show"));
		Assert.Contains("\"2/5\"", Do("click NextPageButton", "show"));
		// An 80-pixel swipe turns no page in either direction, so the page stays at 2/5.
		Assert.Contains("\"2/5\"", Do("swipe 400 300 480 300", "swipe 400 300 320 300", "show"));
		// An 81-pixel swipe does turn a page: rightward goes back a page and leftward goes
		// forward.
		Assert.Contains("\"1/5\"", Do("swipe 400 300 481 300", "show"));
		Assert.Contains("\"2/5\"", Do("swipe 400 300 319 300", "show"));
		// Four turns from page 2 reach the last page. The slider reads 1.00 there, and the texture
		// name starts with 05_.
		string last = Do("click NextPageButton", "click NextPageButton", "click NextPageButton", "click NextPageButton", "show");
		Assert.Contains("\"5/5\"", last);
		Assert.Contains("slider 1.00", last);
		Assert.Contains("Image: texture 05_", last);

		// Closing the book also hides the TextureDisplay image.
		Assert.DoesNotContain("PageView", Do("click BackButton", "show"));
		Assert.False(Find<TextureDisplay>().image.gameObject.activeSelf);
		// The second book has three pages.
		Assert.Contains("\"1/3\"", Do("click BooksButton2", "show"));
		Assert.Contains("BookList/QuitButton", Do("back", "show"));
		// Display returns false for this path and leaves the image hidden.
		Assert.False(Find<TextureDisplay>().Display("Books/9/01_"));
		Assert.False(Find<TextureDisplay>().image.gameObject.activeSelf);

		// From the book list, both "back" and QuitButton return to the main menu.
		Assert.Contains("MainMenuView/BookButton", Do("back", "show"));
		Do("click BookButton");
		Assert.Contains("MainMenuView/BookButton", Do("click QuitButton", "show"));
	}

	[Fact]
	public void ZoomButtonsPinchAndPanStayWithinBounds()
	{
		Do("click BooksButton1");
		// ZoomIn doubles the page size and ZoomOut restores it to 1.00.
		Assert.Contains("size 2.00", Do("click ZoomIn", "show"));
		Assert.Contains("size 1.00", Do("click ZoomOut", "show"));
		// A small pinch gives a size between the limits, and a large pinch stops at 2.00.
		Assert.Contains("size 1.31", Do("pinch 200", "show"));
		Assert.Contains("size 2.00", Do("pinch 2000", "show"));

		// Zoomed to 2 on a 1280x720 screen with an active height of 720: the page pans 640 across
		// and 360 up or down at most, and a drag turns no page.
		string panned = Do("swipe 100 100 2000 2000", "show");
		Assert.Contains("PageTexture: moved (640, 360)", panned);
		Assert.Contains("\"1/5\"", panned);
		// A 50-pixel drag to the left moves the page from the x limit of 640 to 590.
		Assert.Contains("PageTexture: moved (590, 360)", Do("swipe 500 500 450 500", "show"));

		// Pinching closed stops at 1.00. The page's offset is cleared, shown by no "moved" text,
		// and isZoomIn is reset, so a swipe turns pages again.
		string closed = Do("pinch -3000", "show");
		Assert.Contains("size 1.00", closed);
		Assert.Contains("PageTexture\n", closed);
		Assert.False(Find<TextureDisplay>().isZoomIn);
		Assert.Contains("\"2/5\"", Do("swipe 500 300 300 300", "show"));
	}

	[Fact]
	public void SharingCapturesTheScreenAndSharesItOncePerVisit()
	{
		// A watcher started before the click looks at the end of its frame, just before the capture.
		Do("click BooksButton1");
		GameObject button = Find<BookView>().weiboButton;
		bool shownAtCapture = true;
		IEnumerator Watch()
		{
			yield return new WaitForEndOfFrame();
			shownAtCapture = button.activeSelf;
		}
		Find<BookView>().StartCoroutine(Watch());
		string shared = Do("click WeiboButton", "click TencentButton");
		// The share button was hidden when the screen was captured and is shown again afterwards.
		Assert.False(shownAtCapture);
		Assert.True(button.activeSelf);
		string picture = Path.Combine(persistent, "sharepicbuf.png");
		Assert.Contains("SinaWeibo shares \"铁路同行小伙伴，分享铁路常识:\" with " + picture, shared);
		Assert.Contains("TencentWeibo shares", shared);
		Assert.Contains("tencet share success", shared);
		// The first four bytes are the PNG file signature, so the captured file is a PNG image.
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes(picture)[..4]);

		// An unauthorized share is answered AuthFail: the view authorizes, then shares again.
		SinaWeibo.instance.authorized = false;
		// This call is made while authorized is false.
		SinaWeibo.instance.ShareWithImage("text", picture, 0f, 0f, string.Empty);
		// The short wait gives time for the reply, the authorization and the second share.
		string retried = Do("wait 0.1");
		Assert.Contains("SinaWeibo authorized", retried);
		Assert.Contains("share success", retried);

		// Leaving and reopening a book lets it share again, but only once.
		string again = Do("back", "back", "click BookButton", "click BooksButton2", "click WeiboButton");
		Assert.Single(Regex.Matches(again, "share success"));
	}
}
