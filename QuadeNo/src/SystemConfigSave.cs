/*
 * Keeps the music, sound, interaction, visible-player-count and reminder-tip settings as a lazily
 * created singleton backed by PlayerPrefs integers. In these integers 1 means on, 0 means off and
 * -1 means never stored. Instance loads the stored values once, filling in defaults for keys that
 * are missing. The music and sound setters persist the new value and notify SoundManager only when
 * it differs from the stored one. Enabled reminder tips are cached in remindList, so checks never
 * read PlayerPrefs.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class SystemConfigSave
{
    /// <summary>
    /// Sentinel returned by GetInt when a key has never been stored.
    /// </summary>
    private const int DEFAULT_VALUE = -1;

    /// <summary>
    /// The first 18 ERemindTipType values, cast from 0 to 17, get a stored flag.
    /// </summary>
    private const int REMIND_TIP_COUNT = 18;

    private static string MusicConfigStr = "systemConfig.music";
    private static string SoundConfigStr = "systemConfig.sound";
    private static string JiaoHuConfigStr = "systemConfig.jiaohu";
    private static string OtherPlayersNumConfigStr = "systemConfig.OtherPlayersNum";

    /// <summary>
    /// Each key is "systemConfig." followed by the enum value's name.
    /// </summary>
    private static Dictionary<ERemindTipType, string> remindTipToConfigStrDict =
        new Dictionary<ERemindTipType, string>();

    private int musicOn = -1;

    private int soundOn = -1;

    private int jiaohuOn = -1;

	private int otherPlayersNum = -1;

    private static SystemConfigSave instance = null;

    private bool isInited = false;

    private List<ERemindTipType> remindList = new List<ERemindTipType>();

    static SystemConfigSave()
    {
        for (int i = 0; i < REMIND_TIP_COUNT; ++i)
        {
            ERemindTipType remindType = (ERemindTipType)i;
            remindTipToConfigStrDict.Add(remindType, "systemConfig." + remindType);
        }
    }

    public bool IsMusicOn
    {
        get
        {
            // Only a stored 1 counts as on, so an unloaded -1 reads as off.
            return (1 == musicOn) ? true : false;
        }

        set
        {
            musicOn = value ? 1 : 0;

            // The comparison uses the stored value because the field has already been overwritten.
            int oldConfigValue = PlayerPrefs.GetInt(MusicConfigStr, DEFAULT_VALUE);
            // On first setup the stored -1 differs from 1, so the value is written and TurnOnMusic
            // runs; setting the same value again does nothing.
            if (musicOn != oldConfigValue)
            {
                PlayerPrefs.SetInt(MusicConfigStr, musicOn);

                if (value)
                {
                    SoundManager.Instance().TurnOnMusic();
                }
                else
                {
                    SoundManager.Instance().TurnOffMusic();
                }
            }
        }
    }

    public bool IsSoundOn
    {
        get
        {
            return (1 == soundOn) ? true : false;
        }

        set
        {
            soundOn = value ? 1 : 0;

            int oldConfigValue = PlayerPrefs.GetInt(SoundConfigStr, DEFAULT_VALUE);

            
            if (soundOn != oldConfigValue)
            {
                PlayerPrefs.SetInt(SoundConfigStr, soundOn);
                if (value)
                {
                    SoundManager.Instance().TurnOnSound();
                }
                else
                {
                    SoundManager.Instance().TurnOffSound();
                }
            }
        }
    }

    public bool isJiaoHuOn
    {
        get
        {
            return (1 == jiaohuOn) ? true : false;
        }

        set
        {
            jiaohuOn = value ? 1 : 0;
             
            // This setting is always written, and no manager is notified.
            PlayerPrefs.SetInt(JiaoHuConfigStr, jiaohuOn);
            
        }
    }

	/// <summary>
	/// 最大显示其他玩家数量
	/// </summary>
	public int OtherPlayersNum
	{
		get
		{
			// Read fresh from PlayerPrefs on every get, so the field acts only as scratch.
			otherPlayersNum = PlayerPrefs.GetInt(OtherPlayersNumConfigStr, DEFAULT_VALUE);

			if (otherPlayersNum == DEFAULT_VALUE)
			{
				// When the key is unset, this falls back to a truncated constant from
				// ConfigInstance without storing it.
				otherPlayersNum = (int) ( ConfigInstance.Instance().GetConstantFloatValue(32) );
			}

			return otherPlayersNum;
		}

		set
		{
			otherPlayersNum = value;

			PlayerPrefs.SetInt(OtherPlayersNumConfigStr, otherPlayersNum);
		}
	}

    public static SystemConfigSave Instance()
    {
        if (instance == null)
        {
            instance = new SystemConfigSave();
            // Loading right after creation means the getters see the persisted values.
            instance.LoadSystemConfiguration();
        }
        return instance;
    }

    public void LoadSystemConfiguration()
    {
        // Guards against repeat calls appending duplicate tips to remindList.
        if (isInited)
        {
            return;
        }

        isInited = true;

        musicOn = PlayerPrefs.GetInt(MusicConfigStr, DEFAULT_VALUE);
        if (musicOn == DEFAULT_VALUE)
        {
            // Going through the setter persists the on default and notifies SoundManager.
            IsMusicOn = true;
        }

        soundOn = PlayerPrefs.GetInt(SoundConfigStr, DEFAULT_VALUE);
        if (soundOn == DEFAULT_VALUE)
        {
            IsSoundOn = true;
        }

        // Missing interaction setting defaults to off and is not written back.
        jiaohuOn = PlayerPrefs.GetInt(JiaoHuConfigStr, 0);

        foreach (KeyValuePair<ERemindTipType, string> pair in remindTipToConfigStrDict)
        {
            // Missing tip keys are seeded with 1, so every tip starts enabled.
            if (!PlayerPrefs.HasKey(pair.Value))
            {
                PlayerPrefs.SetInt(pair.Value, 1);
            }
        }

        foreach (KeyValuePair<ERemindTipType, string> pair in remindTipToConfigStrDict)
        {
            // Only an exact 1 enables a tip; 0 or any other number leaves it out.
            if (PlayerPrefs.GetInt(pair.Value) == 1)
            {
                remindList.Add(pair.Key);
            }
        }
    }

    public void CloseRemindTip(ERemindTipType remindType)
    {
        // Types outside the 18 registered ones are ignored.
        if (remindTipToConfigStrDict.ContainsKey(remindType))
        {
            PlayerPrefs.SetInt(remindTipToConfigStrDict[remindType], 0);
            remindList.Remove(remindType);
        }
    }

    public void ResetRemindConfig()
    {
        // Clearing first keeps the list free of duplicates before every tip is re-added.
        remindList.Clear();
        foreach (KeyValuePair<ERemindTipType, string> pair in remindTipToConfigStrDict)
        {
            PlayerPrefs.SetInt(pair.Value, 1);
            remindList.Add(pair.Key);
        }
    }

    public bool CheckShouldRemind(ERemindTipType remindType)
    {
        return remindList.Contains(remindType);
    }
}
