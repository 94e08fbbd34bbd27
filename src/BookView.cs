/*
 * Shows books page by page by switching between the book list and the page view and handing each
 * page's texture name to a TextureDisplay that loads it. Page turns come from the arrow buttons or
 * a horizontal swipe. Both paths go through OnPrePage and OnNextPage into DisplayPage, which keeps
 * currentBook and currentPage. Sharing starts when a Weibo button asks for authorization. A
 * successful authorization callback hides the buttons and starts a coroutine that saves a
 * screenshot as a PNG file and posts it, and a share result of AuthFail asks for authorization
 * again.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class BookView : MonoBehaviour
{
	public int currentBook = 0;
	public int currentPage = 0;
	public BookList	books = null;
	
	public GameObject prePageButton = null;
	public GameObject nextPageButton = null;
	public GameObject quitButton = null;
	public GameObject backButton = null;
	
	/// <summary>
	/// Screen position where the current single touch began; the swipe distance is measured from
	/// here until the touch ends.
	/// </summary>
	public Vector2 touchPosition = new Vector2(0.0f, 0.0f);
	public UILabel	pageNumber = null;
	public UISlider	pageNumberBar = null;
	public TextureDisplay	pageTexture = null;
	
	public GameObject	bookList = null;
	public GameObject	pageView = null; 
	
	public GameObject [] booksButtons = null;
	
	//微博相关
	public GameObject tencentButton = null;
	public GameObject weiboButton = null;
	
	public GameObject zoomIn = null;
	public GameObject zoomOut = null;

    /// <summary>
    /// Every share overwrites this one file under the persistent data path with the newest
    /// screenshot before it is uploaded.
    /// </summary>
    private string localSharePicPath = string.Empty;
	
	// Use this for initialization
	void Awake()
	{
	
	}
	
	void Start ()
	{	
		// Each page entry becomes a resource name: the book path, the one-based page number padded
		// to two digits, and an underscore. For j = 0 that is path + "01_", for j = 9 it is path +
		// "10_", and from j = 99 the number has three digits.
		for(int i=0; i<books.booksCount; i++)
		{
			for(int j=0; j<books.books[i].pagesCount; j++)
			{
				books.books[i].pages[j] = books.books[i].path + (j+1).ToString("00") + "_";		
			}
		}
		
		localSharePicPath = Application.persistentDataPath +"/sharepicbuf.png";
		RegisterEvent();
		// The view starts on the book list with no page texture shown.
		BackToBookList();
	}
	
	void Update() 
	{
		if(Application.platform == RuntimePlatform.Android)
		{
        	// The Android back key steps out one level: from the book list to the main menu, or
        	// from an open page back to the book list.
        	if(Input.GetKeyDown(KeyCode.Escape))
			{
				if(bookList.activeInHierarchy)
				{
					Game.ChangeState(GameState.GS_MainMenu);
				} else if(pageView.activeInHierarchy) {
					BackToBookList();
				}					
			}
		}
		
		if(Input.touchCount == 1) 
		{
			if(Input.touches[0].phase == TouchPhase.Began)
			{
				touchPosition = Input.touches[0].position;
			}
			
			// While the page is zoomed, one-finger moves pan the image inside TextureDisplay, so
			// the swipe-to-turn handling is skipped.
			if(!pageTexture.isZoomIn)
			{					
				if(Input.touches[0].phase == TouchPhase.Moved)
				{	
					Vector2 fingerPos = Input.touches[0].position;				
					Vector2 delta = fingerPos - touchPosition;
					// The page view follows the finger horizontally only, as live feedback while
					// the swipe is in progress.
					pageView.transform.localPosition = new Vector3(delta.x, 0.0f, 0.0f);
				}
				
				if(Input.touches[0].phase == TouchPhase.Ended || Input.touches[0].phase == TouchPhase.Canceled)
				{
					pageView.transform.localPosition = Vector3.zero;
					Vector2 fingerPos = Input.touches[0].position;				
					Vector2 delta = fingerPos - touchPosition;
					
					// A release counts as a page turn only when it passes a sixteenth of the
					// screen width, found by integer division; on a 1280-pixel screen that is 80
					// pixels. A swipe to the right goes back a page and a swipe to the left goes
					// forward.
					if(delta.x > Screen.width/16)
					{
						OnPrePage(null);
					} else if(-delta.x > Screen.width/16)
					{
						OnNextPage(null);
					}
				}
			}
		}
	}
	
	private void RegisterEvent() 
	{
		for(int i=0; i<booksButtons.Length; i++)
		{
			// All book buttons share one handler, which finds the book by matching the clicked
			// object against this array.
			UIEventListener.Get(booksButtons[i]).onClick = OnSelectBook;	
		}
		           
        UIEventListener.Get(prePageButton).onClick = OnPrePage;
        UIEventListener.Get(nextPageButton).onClick = OnNextPage;
		UIEventListener.Get(quitButton).onClick = OnQuitButton;
		UIEventListener.Get(backButton).onClick = OnBackToBookList;
				
		UIEventListener.Get(tencentButton).onClick = TencentApplyAuth;
		UIEventListener.Get(weiboButton).onClick = WeiboApplyAuth;  
		
        // 注册新浪微博鉴权的回调
		SinaWeibo.instance.OnOauthCallBack += AuthCallback;
		// Both platforms report to the same AuthCallback, which tells them apart by its platform
		// argument.
		TencentWeibo.instance.OnOauthCallBack += AuthCallback;
		
		SinaWeibo.instance.OnCallBack += WeiboOneKeyCallBack;
		TencentWeibo.instance.OnCallBack += TencentOneKeyCallback;
	}
	
	public IEnumerator CaptureCurrentScreenAndSend(UniShare.PlatformType pType)
    {
        // ReadPixels has to run after the frame is rendered, so the coroutine waits for the end of
        // the frame before it reads the screen.
        yield return new WaitForEndOfFrame();
        Texture2D tex = new Texture2D(Screen.width, Screen.height);
        tex.ReadPixels(new Rect(0f, 0f, Screen.width, Screen.height), 0, 0, false);
        tex.Apply();
		// The buttons come back once the screen is captured without them.
		EnableAllBookViewButtons(true);

        byte[] bytes = tex.EncodeToPNG();		
        Destroy(tex);		
		// Any earlier screenshot file is removed, and then this capture's PNG bytes are written in
		// its place.
		if(File.Exists(localSharePicPath))
		{
			File.Delete(localSharePicPath);
		}
		
		File.WriteAllBytes (localSharePicPath, bytes);
		
		// The same message and saved file go to whichever platform asked for the share; any other
		// platform type writes the file but sends nothing.
		if(pType == UniShare.PlatformType.SinaWeibo)
		{
            string message = "铁路同行小伙伴，分享铁路常识:";
            SinaWeibo.instance.ShareWithImage(message, localSharePicPath, 0f, 0f, string.Empty);
		}
		else if(pType == UniShare.PlatformType.TencentWeibo)
		{
			string message = "铁路同行小伙伴，分享铁路常识:";
			TencentWeibo.instance.ShareWithImage(message, localSharePicPath, 0f, 0f, string.Empty);
		}
	}
	
	/// <summary>
	/// Removes the handlers added in RegisterEvent, because the platform singletons would otherwise
	/// keep calling into this destroyed view.
	/// </summary>
	public void OnDestroy()
	{
		//注销微博注册的事件
	    SinaWeibo.instance.OnOauthCallBack -= AuthCallback;
	    TencentWeibo.instance.OnOauthCallBack -= AuthCallback;
	    SinaWeibo.instance.OnCallBack -= WeiboOneKeyCallBack;
	    TencentWeibo.instance.OnCallBack -= TencentOneKeyCallback;
	}
	
	/// <summary>
	/// Shows or hides all the on-page controls together so the screenshot holds only the page;
	/// quitButton is not part of this set.
	/// </summary>
	private void EnableAllBookViewButtons(bool enable)
	{
        prePageButton.SetActive(enable);
        nextPageButton.SetActive(enable);
        weiboButton.SetActive(enable);
        tencentButton.SetActive(enable);
        backButton.SetActive(enable);
        zoomIn.SetActive(enable);
        zoomOut.SetActive(enable);
	}
	
	private	void WeiboApplyAuth(GameObject go)
    {
        SinaWeibo.instance.Authorize();
    }
	
	private void TencentApplyAuth(GameObject go)
	{
		TencentWeibo.instance.Authorize();
	}
	
    private void WeiboOneKeyCallBack(UniShare.ResponseResult res)
    {
        // 当返回的结果为分享成功时
        if (res.returnType == UniShare.ReturnType.OperateSuccess)
        {
            Debug.Log("share success");
        }
        // 当分享返回的结果为鉴权失败时
        else if (res.returnType == UniShare.ReturnType.AuthFail)
        {
            // 这时首先要去鉴权
            WeiboApplyAuth(null);
        }
    }
	
    private void WeiboOneKeyShare(GameObject go)
    {
		// The buttons stay off until the capture at the end of the frame turns them back on.
		EnableAllBookViewButtons(false);
		
		// 调用通用的进行一句话分享的方法
        StartCoroutine(CaptureCurrentScreenAndSend(UniShare.PlatformType.SinaWeibo));
    }
	
	/// <summary>
	/// Runs after either platform's authorization. A failed authorization does nothing, and a
	/// successful one starts the share for that platform at once.
	/// </summary>
	private void AuthCallback(UniShare.PlatformType pType,bool success)
	{
		if(success)
		{
			if(pType == UniShare.PlatformType.SinaWeibo)
			{
				WeiboOneKeyShare(null);
			}
			else if(pType == UniShare.PlatformType.TencentWeibo)
			{
				TencentOneKeyShare(null);
			}
		}
	}
	
	private void TencentOneKeyShare(GameObject go)
	{
		EnableAllBookViewButtons(false);
		
		// 调用通用的进行一句话分享的方法
        StartCoroutine(CaptureCurrentScreenAndSend(UniShare.PlatformType.TencentWeibo));
	}
	
	private void TencentOneKeyCallback(UniShare.ResponseResult res)
	{
		// 当返回的结果为分享成功时
        if (res.returnType == UniShare.ReturnType.OperateSuccess)
        {
            Debug.Log("tencet share success");
        }
        // 当分享返回的结果为鉴权失败时
        else if (res.returnType == UniShare.ReturnType.AuthFail)
        {
            // 这时首先要去鉴权
            TencentApplyAuth(null);
        }
	}	
	
	/// <summary>
	/// Opens the clicked book at its first page; the button's index in booksButtons is used as the
	/// book index.
	/// </summary>
	private void OnSelectBook(GameObject go)
	{
		for(int i=0; i<books.booksCount; i++)
		{
			if(go == booksButtons[i])
			{
                bookList.SetActive(false);
                pageView.SetActive(true);
  				DisplayPage(i, 0);
				return;
			}		
		}
	}
	
	private void OnBackToBookList(GameObject go)
	{
		BackToBookList();			
	}
	
	private void OnPrePage(GameObject go)
	{
		// Page 0 is the lower limit here, because DisplayPage only checks upper bounds.
		if(currentPage > 0)
		{
			DisplayPage(currentBook, currentPage-1);	
		}		
	}
	
	private void OnNextPage(GameObject go)
	{
		// Stops at the last page: with 5 pages, currentPage 4 gives 5, which is not below 5, so
		// nothing happens.
		if(currentPage + 1 < books.books[currentBook].pagesCount)
		{
			DisplayPage(currentBook, currentPage+1);	
		}		
	}
	
	private void OnQuitButton(GameObject go)
	{
		Game.ChangeState(GameState.GS_MainMenu);
	}	
	
	private void BackToBookList()
	{
		bookList.SetActive(true);
		pageView.SetActive(false);
		
		// An empty name makes TextureDisplay reset its zoom and hide the image, so the next book
		// opened starts unzoomed.
		pageTexture.Display(string.Empty);
	}
		
	private void DisplayPage(int book, int page)
	{
		// Requests that are out of range are ignored and leave the current page and its labels
		// unchanged.
		if(book < books.booksCount && page < books.books[book].pagesCount) 
		{
			currentBook = book;
			currentPage = page;
			
			// The label shows a one-based position, so index 2 of 5 pages reads "3/5".
			pageNumber.text = (page+1).ToString() + "/" + books.books[book].pagesCount.ToString();
			pageNumberBar.numberOfSteps = books.books[book].pagesCount;			
			// Maps the page to 0..1 on the slider; with 5 pages, page 2 gives 0.5, and a book with
			// one page stays at 0.
			pageNumberBar.sliderValue = page/Mathf.Max(1f, books.books[book].pagesCount-1);
			pageTexture.Display(books.books[book].pages[page]);
		}		
	}		
}
