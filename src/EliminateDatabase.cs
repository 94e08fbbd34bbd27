/*
 * Keeps the player's money, the purchase and upgrade flags for each train, and the lock flag for
 * each level, and moves them to and from PlayerPrefs. Each flag is stored as 1 or 0 under a fixed
 * prefix plus its array index, such as "TrainHasBuy2". Load, Save and Delete walk the same keys
 * through the count properties, which return 0 for a null array.
 */
using UnityEngine;

public class EliminateDatabase : MonoBehaviour
{
	[System.Serializable]
	public class TrainConfig
	{
		public string	sprite;
		
		public int		price;
		public int		updateMaxSpeedPrice;
		public int		updateAccelerationPrice;
		
		public float 	normalMaxSpeed;
		public float 	updateMaxSpeed;
		public float 	normalAcceleration;
		public float	updateAcceleration;
		
		public bool		hasBuy;
		public bool		hasUpdateMaxSpeed;
		public bool 	hasUpdateAcceleration;
	}
	
	public int money = 0;	

	public TrainConfig[]	trainConfigs = null;
	public EliminateLevel[]	eliminateLevels = null;

	public void Load()
	{
		// Keys that are missing read as no money, not bought and not upgraded.
		money = PlayerPrefs.GetInt("Money", 0);
		
		for(int i=0; i<trainConfigsCount; i++)
		{
			int buy = PlayerPrefs.GetInt("TrainHasBuy"+i, 0);
			trainConfigs[i].hasBuy = (buy>0);
			
			int maxSpeed = PlayerPrefs.GetInt("TrainHasUpdateMaxSpeed"+i, 0);
			trainConfigs[i].hasUpdateMaxSpeed = (maxSpeed>0);
			
			int acceleration = PlayerPrefs.GetInt("TrainHasUpdateAcceleration"+i, 0);
			trainConfigs[i].hasUpdateAcceleration = (acceleration>0);
		}
		
		// After every Load the first train is owned and the first level is unlocked, whatever was
		// saved; this needs both arrays to have at least one element.
		trainConfigs[0].hasBuy =true;
		
		for(int i=0; i<eliminateLevelsCount; i++)
		{
			// Levels default to 1, so a level with no saved key loads as locked.
			int lv = PlayerPrefs.GetInt("EliminateLevelLock" + i, 1);
			eliminateLevels[i].isLocked = (lv>0);
		}
		
		eliminateLevels[0].isLocked = false;
	}
	
	public void Save()
	{
		PlayerPrefs.SetInt("Money", money);
		
		for(int i=0; i<trainConfigsCount; i++)
		{
			int buy = trainConfigs[i].hasBuy?1:0;
			PlayerPrefs.SetInt("TrainHasBuy"+i, buy);
			
			int maxSpeed = trainConfigs[i].hasUpdateMaxSpeed?1:0;
			PlayerPrefs.SetInt("TrainHasUpdateMaxSpeed"+i, maxSpeed);
			
			int acceleration = trainConfigs[i].hasUpdateAcceleration?1:0;
			PlayerPrefs.SetInt("TrainHasUpdateAcceleration"+i, acceleration);
		}
		
		for(int i=0; i<eliminateLevelsCount; i++)
		{
			// A locked level is stored as 1, which matches the default that Load uses for missing
			// keys.
			int lv = eliminateLevels[i].isLocked?1:0;
			PlayerPrefs.SetInt("EliminateLevelLock" + i, lv);
		}
		
		PlayerPrefs.Save();
	}
    public void Delete()
    {
        // Only the keys up to the current array lengths are removed; after this, Load falls back
        // to its defaults.
        PlayerPrefs.DeleteKey("Money");

        for (int i = 0; i < trainConfigsCount; i++)
        {            
            PlayerPrefs.DeleteKey("TrainHasBuy" + i);            
            PlayerPrefs.DeleteKey("TrainHasUpdateMaxSpeed" + i);
            PlayerPrefs.DeleteKey("TrainHasUpdateAcceleration" + i);
        }

        for (int i = 0; i < eliminateLevelsCount; i++)
        {
            PlayerPrefs.DeleteKey("EliminateLevelLock" + i);
        }

        PlayerPrefs.Save();
    }

    public int trainConfigsCount
    {
        get 
        {
            if (trainConfigs != null)
            {
                return trainConfigs.Length;
            }
            return 0;
        }
    }
    public int eliminateLevelsCount
    {
        get 
        {
            if (eliminateLevels != null)
            {
                return eliminateLevels.Length;
            }
            return 0;
        }
    }
}
