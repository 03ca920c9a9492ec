/*
 * Plays a one-shot effect clip either after a real-time delay (Manual) or when a named tween on
 * another object starts or ends (Anim). In Anim mode, Start adds a second SoundEffect to
 * moveGameObject and hooks the tween there to call StartResponse or EndResponse. That copy has no
 * moveGameObject, so it is the one that plays. Each playback adds a new AudioSource, scaled by the
 * global effect volume, and is skipped while sound is switched off.
 */
using UnityEngine;

public class SoundEffect : MonoBehaviour
{
	public PlaySoundControlType controlType;
	public ItemState itemState;
	public string itweenName;
	public GameObject moveGameObject;
	public float m_fDelayTime;

	public AudioClip m_AudioClip;
	public float m_fVolume = 1.0f;	//default 100%
	public float m_fPitch = 1.0f;		//default 100%
	public bool m_bLoop;				//default false

	protected AudioSource m_AudioSource;
	protected float m_fStartTime;
	protected bool m_bStartAttach;

	// Use this for initialization
	public void Start()
	{
		if(controlType == PlaySoundControlType.Anim)
		{
			if(null != moveGameObject)
			{
				// Only the clip is copied, so the copy plays with the default volume, pitch and
				// loop values.
				SoundEffect script = moveGameObject.AddComponent<SoundEffect>();
				script.m_AudioClip = m_AudioClip;
				
				iTweenEvent ev = iTweenEvent.GetEvent(moveGameObject, itweenName);	//获取该游戏对象上的特定的动画组件（可能会有多个）
				if(null != ev)
				{
					if(itemState == ItemState.Begin)
					{
						ev.Values.Add("onstart", "StartResponse");
						ev.Values.Add("onstarttarget", moveGameObject);
					}
					else if (itemState == ItemState.End)
					{
						ev.Values.Add("oncomplete", "EndResponse");
						ev.Values.Add("oncompletetarget", moveGameObject);
					}
				}
				else
				{
					// UITweener and then TweenTimer are tried only when no iTweenEvent with that
					// name is found.
					UITweener tween = UITweener.GetEvent(moveGameObject, itweenName);
					if(null != tween)
					{
						if(itemState == ItemState.Begin)
						{
							tween.startEventReceiver = moveGameObject;
							tween.callWhenStarted = "StartResponse";
						}
						else if (itemState == ItemState.End)
						{
							tween.eventReceiver = moveGameObject;
							tween.callWhenFinished = "EndResponse";
						}
					}
					else
					{
						TweenTimer timerTween = TweenTimer.GetEvent(moveGameObject, itweenName);
						if(null != timerTween)
						{
							if(itemState == ItemState.Begin)
							{
								timerTween.startEventReceiver = moveGameObject;
								timerTween.callWhenStarted = "StartResponse";
							}
							else if (itemState == ItemState.End)
							{
								timerTween.eventReceiver = moveGameObject;
								timerTween.callWhenFinished = "EndResponse";
							}
						}
					}
				}
			}
			else
			{
			}
		}
		else
		{
		}
	}

	public void StartResponse()
	{
		// On the original component moveGameObject is set, so this does nothing there.
		if(null == moveGameObject)
		{
			CreateAttachSound();
		}
	}

	public void EndResponse()
	{
		if(null == moveGameObject)
		{
			CreateAttachSound();
		}
	}

	void Update()
	{
		// Without a clip the component turns itself off for good.
		if(null == m_AudioClip)
		{
			enabled = false;
			return ;
		}
		
		if(controlType == PlaySoundControlType.Anim)
		{
			//do nothing
		}
		else if(controlType == PlaySoundControlType.Manual)
		{
			// The first Manual frame stamps the start time that the delay counts from.
			if(!m_bStartAttach)
			{
                m_fStartTime = RealTime.time;
				m_bStartAttach = true;
			}
			

			
            // With delay 0.5 and a start of 10.0, the sound plays on the first frame where
            // RealTime.time reaches 10.5.
            if ( (m_fStartTime + m_fDelayTime) <= RealTime.time )
			{
				CreateAttachSound();
				// Disabling after playing keeps the Manual sound from repeating.
				enabled = false;
			}
		}
	}

	void CreateAttachSound()
	{	
		if(!SystemConfigSave.Instance().IsSoundOn)
		{
			return;
		}
		
		// A fresh AudioSource is added on every call, so repeated triggers stack components.
		m_AudioSource = gameObject.AddComponent<AudioSource>();
		
		m_AudioSource.clip = m_AudioClip;
		if(null != SoundManager.Instance())
		{
			// With m_fVolume 0.8 and EffectVolume 0.5, the clip plays at 0.4.
			m_AudioSource.volume = m_fVolume * SoundManager.Instance().EffectVolume;
		}
		else
		{
			m_AudioSource.volume = m_fVolume;
		}
		m_AudioSource.pitch = m_fPitch;
		m_AudioSource.loop = m_bLoop;
		
		m_AudioSource.Play();
	}
}
