/*
 * Drives the train game's level select, shop, confirmation, play, pause, help and result screens,
 * showing one panel at a time through ChangeState and tracking it in gameState. Start wires button
 * and sharing handlers, then StartLevelSelect reloads saved progress into eliminateLevels and
 * refreshes the shop and level grid. Confirming a level calls Play, which sets up eliminateView
 * and the train. Update then calls Tick each frame while Playing until time runs out or the
 * distance goal is passed, and Result may pay coins, unlock the next level and save. Share buttons
 * authorize first, and a successful authorization captures the screen and posts it.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class EliminateGame : MonoBehaviour
{
	/// <summary>
	/// Current screen. Update only calls Tick in Playing, and the Android back key only acts in
	/// LevelSelecting.
	/// </summary>
	public EliminateGameState gameState;
	/// <summary>
	/// Index into levelGroups, the bg1 to bg4 texture arrays and the name switch in
	/// GetLevelGroupName. It also scales the coin reward in Result.
	/// </summary>
	public int currentLevelGroup;
	/// <summary>
	/// Index shared by levelButtons and eliminateLevels.eliminateLevels, set through OnSelectLevel.
	/// </summary>
	public int currentLevel;
	/// <summary>
	/// Index into eliminateLevels.trainConfigs, trainInGame and music, so those arrays need an
	/// entry for every train.
	/// </summary>
	public int currentTrain;
	/// <summary>
	/// Goal distance copied from the selected level by Play. Tick ends the run once currentDistance
	/// goes past it.
	/// </summary>
	public float passLevelDistance;
	/// <summary>
	/// Written only through SetDistance here. Tick and Result read it to decide the end and the
	/// pass.
	/// </summary>
	public float currentDistance;
	public float currentSpeed;
	public bool testResult;
	/// <summary>
	/// Seconds of play, reset by Play and advanced only by Tick, so time spent paused does not
	/// count.
	/// </summary>
	public float playingTime;
	/// <summary>
	/// Time limit in seconds, replaced by the level's timeout in Play. A value of zero or less
	/// disables the limit and makes UpdateTimer count up instead of down.
	/// </summary>
	public float timeOut = 60.0f;
	
	public GameObject levelSelectingGameObject;
	public GameObject levelGroupsGameObject;
	public GameObject playingGameObject;
	public EliminateView eliminateView;
	public GameObject goEliminateView;
	public GameObject pausingGameObject;
	public GameObject resultingGameObject;
	public GameObject passTest;
	public GameObject failedTest;
	public GameObject confirmLevelGameObject;
	public GameObject helpGameObject;
	public GameObject[] backToLevelSelectingButtons;
	public GameObject buyTrainButton;
	public GameObject updateMaxSpeedButton;
	public GameObject updateAccelerationButton;
	public GameObject preTrainButton;
	public GameObject nextTrainButton;
	public UISprite trainSprite;
	public UILabel moneyLabel;
	public UILabel buyTrainPriceLabel;
	public UILabel updateMaxSpeedPriceLabel;
	public UILabel updateAccelerationPriceLabel;
	public UILabel confirmDistanceLabel;						//记录路程 + 
	public UILabel confirmTimeLabel;							//记录时间 + 
	public GameObject alreadyOwned;
	public GameObject preLevelGroupButton;
	public GameObject nextLevelGroupButton;
	public GameObject continueButton;
	public GameObject quitButton;
	
	public GameObject tencentButton;
	public GameObject weiboButton;
	public GameObject helpButton;
	/// <summary>
	/// Set once in Start. Each capture deletes and rewrites the file at this path before handing it
	/// to the share call.
	/// </summary>
	string localSharePicPath = string.Empty;			//分享本地路径
	public GameObject confirmOK;

	public UILabel distanceLabel;
	public UILabel speedLabel;
	public UILabel playingTimeLabel;
	public UILabel resultTimeUsed;
	public UILabel resultMoneyReward;
	public UILabel resultDistanceCovered;
	public UILabel resultPass;
	public EliminateDatabase eliminateLevels;

	/// <summary>
	/// One panel per level group. DisplayLevelGroup shows only the panel at currentLevelGroup.
	/// </summary>
	public GameObject[] levelGroups;
	/// <summary>
	/// Button i selects level i of eliminateLevels.eliminateLevels, so this order must match the
	/// level data.
	/// </summary>
	public GameObject[] levelButtons;
	public Texture2D[] bg1;
	public Texture2D[] bg2;
	public Texture2D[] bg3;
	public Texture2D[] bg4;
	public Texture2D[] trainInGame;
	
	public AudioClip[] music;

	void Awake()
	{
	}

	// Use this for initialization
	void Start()
	{
		RegisterEvent();

		// The path must be set before any share can run, since CaptureCurrentScreenAndSend writes
		// to it.
		localSharePicPath = Application.persistentDataPath+"/sharepicbuf.png";		//获取本地路径

		StartLevelSelect();
	}
	
	/// <summary>
	/// 注册事件
	/// </summary>
	void RegisterEvent()
	{
		for (int i = 0; i < levelButtons.Length; i++)
		{
			// All level buttons share one handler, which finds the level by the clicked button's
			// position in levelButtons.
			UIEventListener.Get(levelButtons[i]).onClick = OnSelectLevel;
		}
		
		for (int i = 0; i < backToLevelSelectingButtons.Length; i++)
		{
			UIEventListener.Get(backToLevelSelectingButtons[i]).onClick = OnBackToLevelSelecting;
		}
		
		// Buy and upgrade handlers act on currentTrain, the train DisplayTrain last showed.
		UIEventListener.Get(buyTrainButton).onClick = OnBuyTrain;
		UIEventListener.Get(updateMaxSpeedButton).onClick = OnUpdateMaxSpeed;
		UIEventListener.Get(updateAccelerationButton).onClick = OnUpdateAcceleration;
		UIEventListener.Get(preLevelGroupButton).onClick = OnPreLevelGroup;
		UIEventListener.Get(nextLevelGroupButton).onClick = OnNextLevelGroup;
		UIEventListener.Get(preTrainButton).onClick = OnPreTrain;
		UIEventListener.Get(nextTrainButton).onClick = OnNextTrain;
		UIEventListener.Get(continueButton).onClick = OnContinueGame;
		UIEventListener.Get(quitButton).onClick = OnQuitGame;
		UIEventListener.Get(confirmOK).onClick = OnConfirmLevelGo;
		UIEventListener.Get(helpButton).onClick = OnHelp;

		//微博与腾讯的授权按钮
		UIEventListener.Get(weiboButton).onClick = ApplyWeiboAuth;
		UIEventListener.Get(tencentButton).onClick = ApplyTencentAuth;

		// These are subscriptions on the shared instances' events. OnDestroy removes the same
		// four; otherwise the instances would keep invoking handlers of this destroyed component.
		SinaWeibo.instance.OnOauthCallBack += WeiboAuthCallback;
		TencentWeibo.instance.OnOauthCallBack += TencentAuthCallback;

		SinaWeibo.instance.OnCallBack += WeiboOneKeyShareCallback;
		TencentWeibo.instance.OnCallBack += TencentOneKeyShareCallback;
	}
	
	/// <summary>
	/// 销毁事件
	/// </summary>
	void OnDestroy()
	{
		SinaWeibo.instance.OnOauthCallBack -= WeiboAuthCallback;
		TencentWeibo.instance.OnOauthCallBack -= TencentAuthCallback;

		SinaWeibo.instance.OnCallBack -= WeiboOneKeyShareCallback;
		TencentWeibo.instance.OnCallBack -= TencentOneKeyShareCallback;
	}
	
	// Update is called once per frame
	void Update()
	{
		// Pausing, help and results skip Tick, which is how play time and the end checks are
		// frozen outside Playing.
		if (gameState == EliminateGameState.Playing)
		{
			Tick(Time.deltaTime);
		}

		// The back key is only read on Android, and it only leaves to the main menu from level
		// selection. Other screens ignore it.
		if (Application.platform == RuntimePlatform.Android)
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				if (gameState == EliminateGameState.Playing)
				{
					// do nothing
				}
				else if (gameState == EliminateGameState.Pausing)
				{
					// do nothing
				}else if (gameState == EliminateGameState.Resulting)
				{
					// do nothing
				}
				else if (gameState == EliminateGameState.Helping)
				{
					// do nothing
				}
				else if (gameState == EliminateGameState.LevelSelecting)
				{
					Game.ChangeState(GameState.GS_MainMenu);
				}
			}
		}
	}

	public IEnumerator CaptureCurrentScreenAndSend(UniShare.PlatformType pType)
	{
		// Waiting for the end of the frame lets rendering finish, so ReadPixels copies the
		// completed screen with the share buttons already hidden.
		yield return new WaitForEndOfFrame ();
		// The texture matches the full screen size and is read starting from origin 0,0.
		Texture2D tex = new Texture2D (Screen.width, Screen.height);
		tex.ReadPixels (new Rect (0, 0, Screen.width, Screen.height), 0, 0, false);
		tex.Apply ();//不加apply() 无效。readPixels是将像素点读取到纹理的缓存中，apply（）是将像素点真正应用到纹理中
		// The buttons come back once the screen is captured without them.
		EnableAllShareButtons(true);
		
		byte[] bytes = tex.EncodeToPNG();
		// Only the PNG bytes are kept, so the texture is destroyed right after encoding.
		Object.Destroy(tex);
		// Any earlier capture is removed before writing, so the share call always gets this
		// frame's image.
		if(File.Exists(localSharePicPath))
		{
			File.Delete(localSharePicPath);
		}
		File.WriteAllBytes(localSharePicPath, bytes);
		// Only the Sina and Tencent types are shared. Any other type just leaves the file on disk.
		if(pType == UniShare.PlatformType.SinaWeibo)
		{
			string message = "铁路同行小伙伴，分享游戏《铁路物语》成绩:";
			SinaWeibo.instance.ShareWithImage(message,localSharePicPath, 0, 0, string.Empty);
		}
		else if(pType == UniShare.PlatformType.TencentWeibo)
		{
			string message = "铁路同行小伙伴，分享游戏《铁路物语》成绩:";
			TencentWeibo.instance.ShareWithImage(message,localSharePicPath, 0, 0, string.Empty);
		}
	}
	/// <summary>
	/// 所有分享按钮使能
	/// </summary>
	private void EnableAllShareButtons(bool enable)
	{
		weiboButton.SetActive(enable);
		tencentButton.SetActive(enable);
	}


	/// <summary>
	/// 微博一键分享到
	/// </summary>
	void WeiboOneKeyShare(GameObject go)
	{
		// The buttons stay off until the capture at the end of the frame turns them back on.
		EnableAllShareButtons(false);
		StartCoroutine(CaptureCurrentScreenAndSend(UniShare.PlatformType.SinaWeibo));
	}
	
	/// <summary>
	/// 腾讯一键分享到
	/// </summary>
	void TencentOneKeyShare(GameObject go)
	{
		// Same hide, capture and share sequence as WeiboOneKeyShare, for Tencent.
		EnableAllShareButtons(false);
		StartCoroutine(CaptureCurrentScreenAndSend(UniShare.PlatformType.TencentWeibo));
	}

	/// <summary>
	/// 腾讯分享回调
	/// </summary>
	void TencentOneKeyShareCallback(UniShare.ResponseResult res)
	{
		// An Authorized_Failed reply restarts authorization, and a successful auth then shares
		// again through TencentAuthCallback.
		if(res.returnType == UniShare.ReturnType.AuthFail)
		{
			ApplyTencentAuth(null);
		}
	}
	/// <summary>
	/// 微博一键分享回调
	/// </summary>
	/// <param name="res">Res.</param>
	void WeiboOneKeyShareCallback (UniShare.ResponseResult res)
	{
		// Same retry path as the Tencent callback: an AuthFail reply re-authorizes, and
		// WeiboAuthCallback shares again on success. Other reply types are ignored.
		if(res.returnType == UniShare.ReturnType.AuthFail)
		{
			ApplyWeiboAuth(null);
		}
	}

	void ApplyWeiboAuth(GameObject go)
	{
		// The share buttons call this directly, so every share starts with authorization and the
		// actual post happens in WeiboAuthCallback.
		SinaWeibo.instance.Authorize();
	}
	
	void ApplyTencentAuth(GameObject go)			//提出腾讯授权，获取授权
	{
		TencentWeibo.instance.Authorize();
	}

	/// <summary>
	/// 新浪授权回调
	/// </summary>
	/// <param name="pType">P type.</param>
	/// <param name="success">If set to <c>true</c> success.</param>
	private void WeiboAuthCallback(UniShare.PlatformType pType, bool success)
	{
		// pType is not checked. A successful Sina authorization immediately captures and shares,
		// and a failure is only logged.
		if(success)
		{
			UnityEngine.Debug.Log ("Auth success");
			WeiboOneKeyShare(null);
		}
		else
		{
			UnityEngine.Debug.Log("Auth failed");
		}
	}
	/// <summary>
	/// 腾讯授权回调
	/// </summary>
	/// <param name="pType">P type.</param>
	/// <param name="success">If set to <c>true</c> success.</param>
	private void TencentAuthCallback(UniShare.PlatformType pType, bool success)
	{
		// Mirrors WeiboAuthCallback for Tencent.
		if(success)
		{
			UnityEngine.Debug.Log ("Auth success");
			TencentOneKeyShare(null);
		}
		else
		{
			UnityEngine.Debug.Log("Auth failed");
		}
	}

	void OnApplicationFocus(bool focusStatus)
	{
		// 程序失去焦点的时候把游戏状态设置为暂停游戏状态
		if (gameState == EliminateGameState.Playing)
		{
			// focusStatus is not checked, so regaining focus while Playing also pauses. Outside
			// Playing nothing changes.
			Pause(true);
		}
	}

	void OnSelectLevel(GameObject go)
	{
		print("on select level");
		// Finds the clicked button's index and uses it both as the level and as the index into the
		// level data for the confirmation labels.
		for (int i = 0; i < levelButtons.Length; i++)
		{
			if (go == levelButtons[i])
			{
				SelectLevel(i);
				confirmDistanceLabel.text = "运行目标:"+eliminateLevels.eliminateLevels[i].passLevelDistance.ToString()+"千米";
				confirmTimeLabel.text = "关卡时限:"+eliminateLevels.eliminateLevels[i].timeout+"秒";

				break;
			}
		}
		// Runs even when no button matched, in which case the confirmation shows whatever level
		// and labels were set before.
		ChangeState(EliminateGameState.LevelSelectionConfirm);
	}
	
	void OnConfirmLevelGo(GameObject go)
	{
		// Stops the level select music; Play then starts the current train's track.
		audio.Stop();
		Play();
	}

	void OnBuyTrain(GameObject go)
	{
		// Buying needs the train to be unowned and the money to cover the price. The handler
		// checks money again even though DisplayTrain greys out the button. Example: money 5000
		// and price 3000 leave 2000 and mark the train owned.
		if (!eliminateLevels.trainConfigs[currentTrain].hasBuy && eliminateLevels.money >= eliminateLevels.trainConfigs[currentTrain].price)
		{
			eliminateLevels.money -= eliminateLevels.trainConfigs[currentTrain].price;
			eliminateLevels.trainConfigs[currentTrain].hasBuy = true;
			// Progress is saved right after each purchase. DisplayTrain then refreshes money,
			// prices and which buttons show.
			eliminateLevels.Save();
			DisplayTrain(currentTrain);
		}
	}
	
	void OnUpdateMaxSpeed(GameObject go)
	{
		// A max speed upgrade needs an owned train, no earlier upgrade and enough money. It is
		// bought once per train, and Play applies it.
		if (eliminateLevels.trainConfigs[currentTrain].hasBuy && !eliminateLevels.trainConfigs[currentTrain].hasUpdateMaxSpeed && eliminateLevels.money >= eliminateLevels.trainConfigs[currentTrain].updateMaxSpeedPrice)
		{
			eliminateLevels.money -= eliminateLevels.trainConfigs[currentTrain].updateMaxSpeedPrice;
			eliminateLevels.trainConfigs[currentTrain].hasUpdateMaxSpeed = true;
			eliminateLevels.Save();
			DisplayTrain(currentTrain);
		}
	}
	
	void OnUpdateAcceleration(GameObject go)
	{
		// Same one-time rules as the max speed upgrade. Play reads hasUpdateAcceleration to pick
		// the acceleration.
		if (eliminateLevels.trainConfigs[currentTrain].hasBuy && !eliminateLevels.trainConfigs[currentTrain].hasUpdateAcceleration && eliminateLevels.money >= eliminateLevels.trainConfigs[currentTrain].updateAccelerationPrice)
		{
			eliminateLevels.money -= eliminateLevels.trainConfigs[currentTrain].updateAccelerationPrice;
			eliminateLevels.trainConfigs[currentTrain].hasUpdateAcceleration = true;
			eliminateLevels.Save();
			DisplayTrain(currentTrain);
		}
	}

	void OnPreLevelGroup(GameObject go)
	{
		// The group index stays in 0 to levelGroups.Length - 1, so clicks at either end do
		// nothing.
		if (currentLevelGroup > 0)
		{
			DisplayLevelGroup(currentLevelGroup - 1);
		}
	}
	
	void OnNextLevelGroup(GameObject go)
	{
		if (currentLevelGroup < levelGroups.Length - 1)
		{
			DisplayLevelGroup(currentLevelGroup + 1);
		}
	}
	
	void OnPreTrain(GameObject go)
	{
		// The train index stays in 0 to trainConfigsCount - 1, checked here and in OnNextTrain.
		if (currentTrain > 0)
		{
			DisplayTrain(currentTrain - 1);
		}
	}

	void OnHelp(GameObject go)
	{
		ChangeState(EliminateGameState.Helping);
	}

	void OnNextTrain(GameObject go)
	{
		if (currentTrain < eliminateLevels.trainConfigsCount - 1)
		{
			DisplayTrain(currentTrain + 1);
		}
	}
	
	void OnBackToLevelSelecting(GameObject go)
	{
		// StartLevelSelect restarts the music, reloads saved data and resets the map, so leaving
		// from any screen returns to a fresh selection.
		audio.Stop();
		StartLevelSelect();
	}
	
	void OnContinueGame(GameObject go)
	{
		Pause(false);
	}
	
	void OnQuitGame(GameObject go)
	{
		Game.ChangeState(GameState.GS_MainMenu);
	}
	
	void UpdateTimer()
	{
		// A positive timeOut shows the time left, counting down; otherwise the elapsed time is
		// shown. Example: timeOut 90 and playingTime 5.7 give (int)84.3 = 84, shown as 01:24.
		if (timeOut > 0.0f)	// 倒计时
		{
			int remainingTime = (int)(timeOut - playingTime);
			int min = remainingTime / 60;
			int sec =  remainingTime % 60;
			
			playingTimeLabel.text = min.ToString("00") + ":" + sec.ToString("00");
		}
		else	// 正计时
		{
			int playingSeconds = (int)playingTime;
			int min = playingSeconds / 60;
			int sec = playingSeconds % 60;
			playingTimeLabel.text = min.ToString("00") + ":" + sec.ToString("00");
		}
	}
	
	public void SetDistance(float d)
	{
		currentDistance = d;
		// The label shows the distance still to go, not the distance covered. Example: goal 12 and
		// d 3.456 give 8.544, formatted as 008.54 km.
		distanceLabel.text = (passLevelDistance - currentDistance).ToString("000.00") + " km  ";	// 只留剩余距离
	}
	
	public void SetSpeed(float s)
	{
		currentSpeed = s;
		// Speed is only stored and shown here. No logic in this class reads currentSpeed.
		speedLabel.text = currentSpeed.ToString("000.00") + " km/h";
	}
	
	public void ChangeState(EliminateGameState state)
	{
		// Each listed state shows exactly one of the panels, and eliminateView's object is active
		// only while Playing.
		switch (state)
		{
		case EliminateGameState.LevelSelecting:
			levelSelectingGameObject.SetActive(true);
			playingGameObject.SetActive(false);
			eliminateView.gameObject.SetActive(false);
			pausingGameObject.SetActive(false);
			resultingGameObject.SetActive(false);
			confirmLevelGameObject.SetActive(false);
			helpGameObject.SetActive(false);

			break;
		case EliminateGameState.LevelSelectionConfirm:
			levelSelectingGameObject.SetActive(false);
			playingGameObject.SetActive(false);
			eliminateView.gameObject.SetActive(false);
			pausingGameObject.SetActive(false);
			resultingGameObject.SetActive(false);
			confirmLevelGameObject.SetActive(true);
			helpGameObject.SetActive(false);
			break;
		case EliminateGameState.Playing:
			levelSelectingGameObject.SetActive(false);
			playingGameObject.SetActive(true);
			eliminateView.gameObject.SetActive(true);
			pausingGameObject.SetActive(false);
			resultingGameObject.SetActive(false);
			confirmLevelGameObject.SetActive(false);
			helpGameObject.SetActive(false);
			break;
		case EliminateGameState.Pausing:
			levelSelectingGameObject.SetActive(false);
			playingGameObject.SetActive(false);
			eliminateView.gameObject.SetActive(false);
			pausingGameObject.SetActive(true);
			resultingGameObject.SetActive(false);
			confirmLevelGameObject.SetActive(false);
			helpGameObject.SetActive(false);
			break;
		case EliminateGameState.Resulting:
			levelSelectingGameObject.SetActive(false);
			playingGameObject.SetActive(false);
			eliminateView.gameObject.SetActive(false);
			pausingGameObject.SetActive(false);
			resultingGameObject.SetActive(true);
			confirmLevelGameObject.SetActive(false);
			helpGameObject.SetActive(false);
			// Entering results turns both share buttons under PassGroup back on. They are looked
			// up by child name, so renaming those objects breaks this.
			ExtendedGameObject.GetChild(ExtendedGameObject.GetChild(resultingGameObject, "PassGroup"), "ButtonTencent").SetActive(true);
			ExtendedGameObject.GetChild(ExtendedGameObject.GetChild(resultingGameObject, "PassGroup"), "ButtonWeibo").SetActive(true);
			
			break;
		case EliminateGameState.Helping:
			levelSelectingGameObject.SetActive(false);
			playingGameObject.SetActive(false);
			eliminateView.gameObject.SetActive(false);
			pausingGameObject.SetActive(false);
			resultingGameObject.SetActive(false);
			confirmLevelGameObject.SetActive(false);
			helpGameObject.SetActive(true);
			break;
		}
		// gameState is set after the panels change. A state without a case here changes gameState
		// but leaves the panels as they were.
		this.gameState = state;
	}
	
	public void SelectLevel(int level)
	{
		currentLevel = level;
	}
	
	public void StartLevelSelect()
	{
		audio.clip = music[5];
		audio.Play();

		// Saved progress is reloaded each time selection opens, so locks, money and ownership
		// reflect the last Save.
		eliminateLevels.Load();
		for (int i = 0; i < levelButtons.Length; i++)
		{
			// The first three levels are always playable. From index 3 on, a button and its label
			// follow the level's isLocked flag.
			if (i >= 3)
			{
				levelButtons[i].GetComponent<UIImageButton>().isEnabled = !eliminateLevels.eliminateLevels[i].isLocked;
				ExtendedGameObject.GetChild(levelButtons[i], "Label").SetActive(!eliminateLevels.eliminateLevels[i].isLocked);
			}
			else
			{
				levelButtons[i].GetComponent<UIImageButton>().isEnabled = true;
				ExtendedGameObject.GetChild(levelButtons[i], "Label").SetActive(true);
			}
		}
		
		// DisplayTrain also calls DisplayLevelGroup, so this one call refreshes both the shop and
		// the level grid.
		DisplayTrain(currentTrain);
		// The map is reset here as well as in Result, so each Play starts InitMap from a reset
		// map.
		eliminateView.ResetMap();
		ChangeState(EliminateGameState.LevelSelecting);
	}
	
	public void DisplayLevelGroup(int levelGroup)
	{
		currentLevelGroup = levelGroup;
		
		for (int i = 0; i < levelGroups.Length; i++)
		{
			// Exactly one group panel is active: the one at currentLevelGroup.
			levelGroups[i].SetActive(i == currentLevelGroup);
		}
		
		// Levels can only be picked once the shown train is owned. An unowned train hides the
		// whole level grid.
		levelGroupsGameObject.SetActive(eliminateLevels.trainConfigs[currentTrain].hasBuy);
	}
	
	public void DisplayTrain(int train)
	{
		currentTrain = train;
		trainSprite.spriteName = eliminateLevels.trainConfigs[currentTrain].sprite;
		moneyLabel.text = eliminateLevels.money.ToString();
		buyTrainPriceLabel.text = eliminateLevels.trainConfigs[currentTrain].price.ToString();
		updateMaxSpeedPriceLabel.text = eliminateLevels.trainConfigs[currentTrain].updateMaxSpeedPrice.ToString();
		updateAccelerationPriceLabel.text = eliminateLevels.trainConfigs[currentTrain].updateAccelerationPrice.ToString();
		
		// Affordability only enables or greys out a button, while ownership decides whether the
		// buy button or the owned marker is visible.
		buyTrainButton.GetComponent<UIImageButton>().isEnabled = eliminateLevels.money >= eliminateLevels.trainConfigs[currentTrain].price;
		buyTrainButton.SetActive(!eliminateLevels.trainConfigs[currentTrain].hasBuy);
		alreadyOwned.SetActive(eliminateLevels.trainConfigs[currentTrain].hasBuy);
		
		updateMaxSpeedButton.GetComponent<UIImageButton>().isEnabled = eliminateLevels.money >= eliminateLevels.trainConfigs[currentTrain].updateMaxSpeedPrice;
		// Upgrade buttons appear only for an owned train. Once an upgrade is bought, its coin,
		// price and tool children hide and the Upgraded child shows.
		if (eliminateLevels.trainConfigs[currentTrain].hasBuy)
		{
			updateMaxSpeedButton.SetActive(true);
			if (!eliminateLevels.trainConfigs[currentTrain].hasUpdateMaxSpeed)
			{
				ExtendedGameObject.GetChild(updateMaxSpeedButton, "Coin").SetActive(true);
				ExtendedGameObject.GetChild(updateMaxSpeedButton, "UpdateMaxSpeedPrice").SetActive(true);
				ExtendedGameObject.GetChild(updateMaxSpeedButton, "Tool").SetActive(true);
				ExtendedGameObject.GetChild(updateMaxSpeedButton, "Upgraded").SetActive(false);
			}
			else
			{
				ExtendedGameObject.GetChild(updateMaxSpeedButton, "Coin").SetActive(false);
				ExtendedGameObject.GetChild(updateMaxSpeedButton, "UpdateMaxSpeedPrice").SetActive(false);
				ExtendedGameObject.GetChild(updateMaxSpeedButton, "Tool").SetActive(false);
				ExtendedGameObject.GetChild(updateMaxSpeedButton, "Upgraded").SetActive(true);
			}
		}
		else
		{
			updateMaxSpeedButton.SetActive(false);
		}
		
		updateAccelerationButton.GetComponent<UIImageButton>().isEnabled = eliminateLevels.money >= eliminateLevels.trainConfigs[currentTrain].updateAccelerationPrice;
		if (eliminateLevels.trainConfigs[currentTrain].hasBuy)
		{
			updateAccelerationButton.SetActive(true);
			if (!eliminateLevels.trainConfigs[currentTrain].hasUpdateAcceleration)
			{
				ExtendedGameObject.GetChild(updateAccelerationButton, "Coin").SetActive(true);
				ExtendedGameObject.GetChild(updateAccelerationButton, "UpdateAccelerationPrice").SetActive(true);
				ExtendedGameObject.GetChild(updateAccelerationButton, "Tool").SetActive(true);
				ExtendedGameObject.GetChild(updateAccelerationButton, "Upgraded").SetActive(false);
			}
			else
			{
				ExtendedGameObject.GetChild(updateAccelerationButton, "Coin").SetActive(false);
				ExtendedGameObject.GetChild(updateAccelerationButton, "UpdateAccelerationPrice").SetActive(false);
				ExtendedGameObject.GetChild(updateAccelerationButton, "Tool").SetActive(false);
				ExtendedGameObject.GetChild(updateAccelerationButton, "Upgraded").SetActive(true);
			}
		}
		else
		{
			updateAccelerationButton.SetActive(false);
		}
		
		// Re-run because the level grid's visibility depends on the train just shown.
		DisplayLevelGroup(currentLevelGroup);
	}
	
	public void SwitchScene(int levelGroup)
	{
		// Each of the four background layers takes the texture at the level group's index, so bg1
		// to bg4 need one entry per group.
		ExtendedGameObject.GetChild(goEliminateView, "Background1").GetComponent<MeshRenderer>().materials[0].mainTexture = bg1[levelGroup];
		ExtendedGameObject.GetChild(goEliminateView, "Background2").GetComponent<MeshRenderer>().materials[0].mainTexture = bg2[levelGroup];
		ExtendedGameObject.GetChild(goEliminateView, "Background3").GetComponent<MeshRenderer>().materials[0].mainTexture = bg3[levelGroup];
		ExtendedGameObject.GetChild(goEliminateView, "Background4").GetComponent<MeshRenderer>().materials[0].mainTexture = bg4[levelGroup];
	}

	public void SwitchTrain(int trainIndex)
	{
		ExtendedGameObject.GetChild(goEliminateView, "Train").GetComponent<MeshRenderer>().materials[0].mainTexture = trainInGame[trainIndex];
	}

	public void Play()
	{
		// Textures are set first, then the HUD is reset through SetDistance and SetSpeed so the
		// labels show a fresh run.
		SwitchScene(currentLevelGroup);
		SwitchTrain (currentTrain);
		
		playingTime = 0.0f;
		SetDistance(0.0f);
		SetSpeed(0.0f);
		
		// Upgraded values replace the train's normal speed and acceleration only here, at the
		// start of a run.
		if (eliminateLevels.trainConfigs[currentTrain].hasUpdateMaxSpeed)
		{
			eliminateView.train.MaxSpeed = eliminateLevels.trainConfigs[currentTrain].updateMaxSpeed;
		}
		else
		{
			eliminateView.train.MaxSpeed = eliminateLevels.trainConfigs[currentTrain].normalMaxSpeed;
		}
		
		if (eliminateLevels.trainConfigs[currentTrain].hasUpdateAcceleration)
		{
			eliminateView.train.Acceleration = eliminateLevels.trainConfigs[currentTrain].updateAcceleration;
		}
		else
		{
			eliminateView.train.Acceleration = eliminateLevels.trainConfigs[currentTrain].normalAcceleration;
		}
		
		// The level index picks the goal distance and time limit that Tick and Result check.
		EliminateLevel level = eliminateLevels.eliminateLevels[currentLevel];
		passLevelDistance = level.passLevelDistance;
		timeOut = level.timeout;
		
		// 顺序不能改
		eliminateView.InitMap();
		ChangeState(EliminateGameState.Playing);
		
		// Each train has its own track, picked by the train index.
		audio.clip = music[currentTrain];
		audio.Play();
	}
	
	/// <summary>
	/// Returns false once the run has ended. Result switches the state away from Playing, so Update
	/// stops calling Tick. Example: with timeOut 60, a frame that brings playingTime to 60.01 ends
	/// the run, and Result still judges the pass by distance.
	/// </summary>
	public bool Tick(float deltaTime)
	{
		// 游戏进行时间
		playingTime += deltaTime;

		// 时间到，游戏结束
		if (timeOut > 0 && playingTime >= timeOut)
		{
			Result();
			return false;
		}
		
		// 超出程序设置的路程，游戏结束
		if (currentDistance > passLevelDistance)
		{
			Result();
			return false;
		}

		UpdateTimer();	// 更新时间显示
		return true;	// 游戏继续进行
	}
	
	public void Pause(bool pause)
	{
		// Pausing only changes the screen state. Play time stops because Update ticks only in
		// Playing, not through Time.timeScale.
		if (pause)
		{
			ChangeState(EliminateGameState.Pausing);
		}
		else
		{
			ChangeState(EliminateGameState.Playing);
		}
	}
	
	public void Result()
	{
		eliminateView.ResetMap();
		// A run passes when the distance reaches the goal, whether it ended by time or by
		// distance.
		testResult = (currentDistance >= passLevelDistance);
		
		passTest.SetActive(testResult);
		failedTest.SetActive(!testResult);
		
		int earnedMoney = -1;
		// Rewards and unlocking happen only on a pass that has a following level. Coins are the
		// remaining seconds times the group index plus one times 1000, rounded up. Example: 12.3 s
		// left in group index 1 gives 12.3 * 2 * 1000 = 24600. No time left means no coins, but
		// the next level still unlocks.
		if (testResult && currentLevel + 1 < eliminateLevels.eliminateLevelsCount)
		{
			float remainTime = timeOut - playingTime;
			if (remainTime > 0)
			{
				earnedMoney = Mathf.CeilToInt(remainTime * (currentLevelGroup + 1) * 1000.0f);
				eliminateLevels.money += earnedMoney;
			}
			eliminateLevels.eliminateLevels[currentLevel + 1].isLocked = false;
			// Money and the unlock are saved together.
			eliminateLevels.Save();
		}

		resultDistanceCovered.text = "行驶" + currentDistance.ToString("0.0") + "千米，剩余" + (passLevelDistance - currentDistance).ToString("0.0") + "千米";
		resultMoneyReward.text = "获得" + earnedMoney + "枚金币";
		resultTimeUsed.text = "使用时间：" + playingTime.ToString("0.00") + "秒";
		resultPass.text = "通过" + GetLevelGroupName();
		ChangeState(EliminateGameState.Resulting);
	}
	
	public string GetLevelGroupName()
	{
		string levelGroupName = string.Empty;
		// The group index picks the line name. An index outside 0 to 4 leaves only the level
		// suffix.
		switch (currentLevelGroup)
		{
		case 0:
			levelGroupName += "现代都市线";
			break;
		case 1:
			levelGroupName += "丘陵风光线";
			break;
		case 2:
			levelGroupName += "稻田风光线";
			break;
		case 3:
			levelGroupName += "大漠戈壁线";
			break;
		case 4:
			levelGroupName += "雪域山脉线";
			break;
		}
		// The level number is currentLevel + 1, counted over all levels rather than within the
		// group. Example: group 2 with level index 7 gives the third line's name followed by level
		// 8.
		levelGroupName += "(第" + (currentLevel + 1) + "关)";
		
		return levelGroupName;
	}
}
