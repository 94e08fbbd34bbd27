/*
 * Animates one icon with a linear slide between local positions and a turn about the X axis, both
 * advanced in Update until they reach their target. Reset stops both, sets the base scale and
 * turns the icon to 90 degrees, the same angle Hide uses, while Show turns it to 0. Selected
 * enlarges it to 1.2 times ICO_SIZE and pulls it to z -0.5, and Unselected undoes both. Reset
 * reads mTransform, so it needs Awake to have run.
 */
using UnityEngine;

public class EliminateIco : MonoBehaviour
{
	public static float ICO_SIZE = 0.18f;

	Transform mTransform;
	
	void Awake()
	{
		mTransform = transform;
	}
	
	void OnEnable()
	{
	}

	void OnDisable()
	{
	}
	
	void Update()
	{
		if (mMove)
		{
			UpdatePosition();
		}
		if (mRotate)
		{
			UpdateRotation();
		}
	}
	
	// 动作管理
	void UpdatePosition()
	{
		if (mMoveTime > 0.0f)
		{
			// mMoveTime runs from 1 down to 0 at 5 per second, so a slide takes 0.2 s.
			mMoveTime -= Time.deltaTime * 5.0f;
			if (mMoveTime <= 0.0f)
			{
				mMoveTime = 0.0f;
				mMove = false;
			}
		}
		
		// Interpolates linearly: at mMoveTime 0.5 the icon sits halfway between source and
		// destination.
		mTransform.localPosition = mDestPosition + (mSrcPosition - mDestPosition) * mMoveTime;
	}
	
	// 旋转实现动态显示和隐藏
	void UpdateRotation()
	{
		if (mDestAngle > mCurrentAngle)
		{
			// At 450 degrees per second, a turn between 0 and 90 takes 0.2 s and is clamped at the
			// target.
			mCurrentAngle += Time.deltaTime * 450.0f;
			if (mCurrentAngle > mDestAngle)
			{
				mCurrentAngle = mDestAngle;
				mRotate = false;
			}
		}
		if (mDestAngle < mCurrentAngle)
		{
			mCurrentAngle -= Time.deltaTime * 450.0f;
			if (mCurrentAngle < mDestAngle)
			{
				mCurrentAngle = mDestAngle;
				mRotate = false;
			}
		}
		
		mTransform.localRotation = Quaternion.AngleAxis(mCurrentAngle, Vector3.right);
	}
	
	bool mMove;
	float mMoveTime;
	Vector3 mSrcPosition;
	Vector3 mDestPosition;
	
	bool mRotate;
	float mCurrentAngle;
	float mDestAngle;
	
	public void Reset()
	{
		float size =  1.0f * ICO_SIZE;
		mTransform.localScale = new Vector3(size, size, 1.0f);
		
		mMove = false;
		mMoveTime = 0.0f;
		mSrcPosition = mTransform.localPosition;
		mDestPosition = mTransform.localPosition;
		
		mRotate = false;
		mCurrentAngle = 90.0f;
		mDestAngle = 90.0f;
		
		mTransform.localRotation = Quaternion.AngleAxis(mCurrentAngle, Vector3.right);
	}
	
	// 动画
	public void Move(Vector3 pos)
	{
		mMoveTime = 1.0f;
		mSrcPosition = mTransform.localPosition;
		mDestPosition = pos;
		mMove = true;
	}

	public void Rotate(float angle)
	{		
		mDestAngle = angle;
		mRotate = true;
	}
	
	public void Show()
	{
		Rotate(0.0f);
	}
	
	public void Hide()
	{
		Rotate(90.0f);
	}
	
	public void Selected()
	{
		float size = 1.2f * ICO_SIZE;
		mTransform.localScale = new Vector3(size, size, 1.0f);

		Vector3 v = mTransform.localPosition;
		v.z = -0.5f;
		mTransform.localPosition = v;
	}
	
	public void Unselected()
	{
		float size = 1.0f * ICO_SIZE;
		mTransform.localScale = new Vector3(size, size, 1.0f);
		
		Vector3 v = mTransform.localPosition;
		v.z = 0.0f;
		mTransform.localPosition = v;
	}
}
