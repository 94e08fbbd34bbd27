// Stand-in for the Weibo share SDK, a sign-in and posting service that is not rebuilt here:
// authorizing always succeeds, and a share only logs what it would post.
using System.IO;
using UnityEngine;

namespace UniShare
{
	public enum PlatformType
	{
		SinaWeibo,
		TencentWeibo,
	}

	public enum ReturnType
	{
		OperateSuccess,
		OperateFail,
		AuthFail,
	}

	public class ResponseResult
	{
		public ReturnType returnType;
	}

	public delegate void OauthCallBack(PlatformType platformType, bool success);
	public delegate void CallBack(ResponseResult result);

	/// <summary>
	/// One service; its callbacks come back at once.
	/// </summary>
	public abstract class ShareService
	{
		public event OauthCallBack OnOauthCallBack;
		public event CallBack OnCallBack;

		/// <summary>
		/// Whether this run has authorized with the service.
		/// </summary>
		public bool authorized;

		protected abstract PlatformType platform { get; }

		public void Authorize()
		{
			authorized = true;
			Debug.Log(platform + " authorized");
			OnOauthCallBack?.Invoke(platform, true);
		}

		public void ShareWithImage(string text, string imagePath, float latitude, float longitude, string url)
		{
			ResponseResult result = new ResponseResult();
			if (!authorized)
			{
				result.returnType = ReturnType.AuthFail;
			}
			else if (File.Exists(imagePath))
			{
				result.returnType = ReturnType.OperateSuccess;
				Debug.Log(platform + " shares \"" + text + "\" with " + imagePath + " (" + new FileInfo(imagePath).Length + " bytes)");
			}
			else
			{
				result.returnType = ReturnType.OperateFail;
			}
			Debug.Log(platform + " replies " + result.returnType);
			OnCallBack?.Invoke(result);
		}
	}
}

public class SinaWeibo : UniShare.ShareService
{
	public static readonly SinaWeibo instance = new SinaWeibo();

	protected override UniShare.PlatformType platform
	{
		get { return UniShare.PlatformType.SinaWeibo; }
	}
}

public class TencentWeibo : UniShare.ShareService
{
	public static readonly TencentWeibo instance = new TencentWeibo();

	protected override UniShare.PlatformType platform
	{
		get { return UniShare.PlatformType.TencentWeibo; }
	}
}
