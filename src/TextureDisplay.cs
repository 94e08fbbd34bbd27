/*
 * Shows one page texture on a UITexture and lets the player zoom and pan it. A pinch scales the
 * UIStretch relative size, clamped between 1 and 2, and isZoomIn is true whenever the size is
 * above 1. While zoomed, a one-finger drag moves the image within bounds that grow with the zoom.
 * BookView reads isZoomIn to keep swipes from turning pages, and it calls Display to load a page
 * from Resources.
 */
using UnityEngine;

public class TextureDisplay : MonoBehaviour 
{
	public	UITexture	image = null;
	public	UIRoot		root = null;
	public	UIStretch	stretch = null;
	
	public GameObject zoomOutButton = null;
	public GameObject zoomInButton = null;
	
	public bool isZoomIn = false;
	
	// Use this for initialization
	void Awake()
	{
		
	}
	
	void Start () 
	{
		RegisterEvent();
	}
	
	// Update is called once per frame
	void Update () 
	{			
		if(isZoomIn && Input.touchCount == 1)
		{
			if(Input.touches[0].phase == TouchPhase.Moved)
			{	
				Vector2 delta = Input.touches[0].deltaPosition;			

				transform.localPosition += new Vector3(delta.x, delta.y, 0.0f);
				FormatPosition();
			}	
		}	
		else if(Input.touchCount == 2) 
		{	
			if(Input.touches[0].phase == TouchPhase.Moved || Input.touches[1].phase == TouchPhase.Moved)
			{	
				Vector2 pos1 = Input.touches[0].position;
				Vector2 pos2 = Input.touches[1].position;
				
				Vector2 prevPos1 = pos1 - Input.touches[0].deltaPosition;
				Vector2 prevPos2 = pos2 - Input.touches[1].deltaPosition;
				
				float prevMagnitude = Vector2.Distance(prevPos1, prevPos2);
				float curMagnitude = Vector2.Distance(pos1, pos2);
				
				// The size changes by twice the change in finger distance as a fraction of screen
				// width; fingers moving 100 pixels apart on a 1000-pixel screen add 0.2 to the
				// size.
				float delta = (curMagnitude - prevMagnitude) / Screen.width;
				
				float zoom = stretch.relativeSize.x + delta * 2.0f;
				stretch.relativeSize = Vector2.one * zoom;		
		
				FormatSize();
			}	
		}
	}
	
	private void RegisterEvent()
	{	
		// The zoom buttons are connected only if the component starts while the game is in the
		// book-view state.
		if(Game.gameState == GameState.GS_BookView)
		{
        	UIEventListener.Get(zoomOutButton).onClick = OnZoomOut;
			UIEventListener.Get(zoomInButton).onClick = OnZoomIn;		
		}
	}
			
	private void FormatPosition()
	{
		// The allowed pan is half the extra height gained by zooming. At size 2 with an
		// activeHeight of 720 that is 360, and on a 1280x720 screen offsetX becomes 640.
		float	offsetY	= 0.5f * (stretch.relativeSize.x - 1.0f) * root.activeHeight;
		
		if(offsetY <= 0.0f)
			offsetY = 0.0f;
			
		float	offsetX	= Screen.width * offsetY / Screen.height;
		
		Vector3	pos	= transform.localPosition;
		
		if(pos.x > offsetX)
			pos.x = offsetX;
		if(pos.x < -offsetX)
			pos.x = -offsetX;
		if(pos.y > offsetY)
			pos.y = offsetY;
		if(pos.y < -offsetY)
			pos.y = -offsetY;
			
		transform.localPosition = pos;
	}
	
	private void FormatSize()
	{
		float size = stretch.relativeSize.x;
		
		if(size <= 1.0f) 
		{
			size = 1.0f;
			isZoomIn = false;
		}
		else
		{
			isZoomIn = true;
		}
		
		if(size >= 2.0f)
			size = 2.0f;
			
		stretch.relativeSize = Vector2.one * size;
		
		FormatPosition();	
	}
	
	public void OnZoomOut(GameObject go)
	{
		isZoomIn = false;
		transform.localPosition = Vector3.zero;
		stretch.relativeSize = Vector2.one;			
	}
	
	public void OnZoomIn(GameObject go)
	{
		isZoomIn = true;
		transform.localPosition = Vector3.zero;
		stretch.relativeSize = Vector2.one * 2.0f;				
	}
	
	public bool Display(string file)
	{
		transform.localPosition = Vector3.zero;
		stretch.relativeSize = Vector2.one;
		isZoomIn = false;
		if(!string.IsNullOrEmpty(file))
		{
			// The old page texture is released before the new one is loaded, so two pages are not
			// held in memory at the same time.
			Texture tex = image.mainTexture;
			image.mainTexture = null;
			Resources.UnloadAsset(tex);
			tex = null;
			Resources.UnloadUnusedAssets();
			System.GC.Collect();
			
			tex = Resources.Load(file, typeof(Texture)) as Texture;
			Debug.Log("Resources.Load: " + file);
		    // Returns true only when the resource loads as a texture; an empty name or a failed
		    // load hides the image and returns false.
		    if (tex != null) 
			{
			    image.mainTexture = tex;
				image.gameObject.SetActive(true);
				Debug.Log("Display: " + file);
				return true;   
	        }
		}
		
		image.gameObject.SetActive(false);
		return false;
	}
}
