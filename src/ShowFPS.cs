/*
 * Counts frames in Update, and each time more than updateInterval seconds of real time have
 * passed, it writes the average frame time and frame rate to a GUIText it creates on first use.
 * That text object is hidden from the hierarchy, destroyed in OnDisable, and created again at the
 * next report.
 */
using UnityEngine;

public class ShowFPS : MonoBehaviour 
{	
	/// <summary>
	/// Used as fractions of the screen size when the text is placed: near the top-left corner.
	/// </summary>
	public Vector2 relativePixelOffset = new Vector2(0.02f, 0.98f);
	public float updateInterval = 1.0f;
	
	public ShowFPS()
	{
		
	}
	
	private GUIText	mFPSDisplay = null;
	private float 	mLastTime   = 1.0f;
	private float 	mNowTime	= 0.0f;
	private int 	mFrames		= 0;
	private float	mFPS		= 0.0f;
	private float	mMS			= 0.0f;

	void Start()
	{
        mLastTime = Time.realtimeSinceStartup;
		mFrames = 0;
	}

	void Update() 
	{
		mFrames++;

        mNowTime = Time.realtimeSinceStartup;

		if (mNowTime > mLastTime + updateInterval)
		{
			_CreateDisplay();
				
			// The figures are averaged over the interval, so 30 frames in 1.0 s give 30.00 FPS and
			// 33.3 ms; the Max guard prevents division by zero.
			mFPS = mFrames / (mNowTime - mLastTime);
            mMS = (1000.0f / Mathf.Max(mFPS, 0.00001f));
			
			mFPSDisplay.text = mMS.ToString("f1") + "ms " + mFPS.ToString("f2") + "FPS";
			
			mFrames = 0;
            mLastTime = mNowTime;
		}
	}

	void OnDisable()
	{
		if (null != mFPSDisplay)
		{
			Destroy(mFPSDisplay.gameObject);	
			mFPSDisplay = null;
		}
	}
	
	private GUIText _CreateDisplay()
	{
		if (null == mFPSDisplay)
		{
			GameObject go = new GameObject("FPS Display", typeof(GUIText));
			go.hideFlags = HideFlags.HideAndDontSave;
			
			go.transform.position = Vector3.zero;
			
			mFPSDisplay = go.guiText;
			
			// The position is fixed from the screen size when the text is created.
			mFPSDisplay.pixelOffset = new Vector2(Screen.width * relativePixelOffset.x , Screen.height * relativePixelOffset.y );
		}
		
		return mFPSDisplay;
	}
}
