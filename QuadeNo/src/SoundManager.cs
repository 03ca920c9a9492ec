/*
 * Plays game audio through three AudioSources on one object kept across scene loads: soundSource
 * plays one sound at a time, effectSource plays one-shot effects, and musicSource loops background
 * music. Each playback call checks the IsSoundOn or IsMusicOn flag of SystemConfigSave, so a
 * disabled setting turns a request into nothing or into stopping the music. Each frame Update
 * lowers the music to MUSIC_ATTENUATE while a sound or effect is playing and raises it back to
 * MUSIC_VOLUME afterwards, as long as mAutoSet is true.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    private static SoundManager instance;

    private AudioSource soundSource;

    private AudioSource musicSource;
    private AudioSource effectSource;
    /// <summary>
    /// Set by SetMusicVolume; while false, Update leaves the music volume alone.
    /// </summary>
    private bool mAutoSet = true;

    public static float MUSIC_VOLUME = 0.7f;
    public static float SOUND_VOLUME = 0.8f;
    public static float EFFECT_VOLUME = 0.75f;

    public static float MUSIC_ATTENUATE = 0.1f;

    public static SoundManager Instance()
    {
        return instance;
    }
    public static SoundManager CreateInstance()
    {
        if (instance == null)
        {
            GameObject o = new GameObject("SoundManager");

            o.transform.localPosition = new Vector3(0f, 0f, 0f);
            o.transform.localScale = Vector3.one;

            instance = o.AddComponent<SoundManager>();
            DontDestroyOnLoad(o);
        }

        return instance;
    }
    public float EffectVolume
    {
        get { return EFFECT_VOLUME; }
    }

    /// <summary>
    /// Update only moves the volume when it equals MUSIC_VOLUME or MUSIC_ATTENUATE exactly, so a
    /// call such as SetMusicVolume(0.5f) also stops the ducking until one of those values is set
    /// again.
    /// </summary>
    public void SetMusicVolume(float volume, bool autoSet = true)
    {
        if (null != musicSource)
        {
            musicSource.volume = volume;
        }
        mAutoSet = autoSet;//autoSet为false时关闭音乐的自动衰减
    }

    public void SetSoundVolume(float volume)
    {
        if (null != soundSource)
        {
            soundSource.volume = volume;
        }
    }
    public void SetEffectVolume(float volume)
    {
        if (null != effectSource)
        {
            effectSource.volume = volume;
        }
        // Stored in the static field too, so EffectVolume reports it and a later Awake starts
        // effectSource at it; SetSoundVolume has no such step.
        EFFECT_VOLUME = volume;
    }
    void Awake()
    {
        // CreateInstance also assigns instance, after AddComponent has already run this Awake, so
        // both paths end with the same component.
        if (null == instance)
        {
            instance = this;
        }

        DontDestroyOnLoad(gameObject);

        soundSource = gameObject.AddComponent<AudioSource>();
        // Each source starts muted or unmuted from the saved settings at creation; later changes
        // go through TurnOffSound, TurnOnSound and the music methods.
        if (SystemConfigSave.Instance().IsSoundOn)
        {
            soundSource.mute = false;
            soundSource.Play();
            soundSource.volume = SOUND_VOLUME;
        }
        else
        {
            soundSource.mute = true;
        }

        effectSource = gameObject.AddComponent<AudioSource>();
        if (SystemConfigSave.Instance().IsSoundOn)
        {
            effectSource.mute = false;
            effectSource.Play();
            effectSource.volume = EFFECT_VOLUME;
        }
        else
        {
            effectSource.mute = true;
        }

        musicSource = gameObject.AddComponent<AudioSource>();
        if (SystemConfigSave.Instance().IsMusicOn)
        {
            musicSource.mute = false;
            musicSource.Play();
            musicSource.volume = MUSIC_VOLUME;
        }
        else
        {
            musicSource.mute = true;
        }
    }

    void OnDestroy()
    {

    }

    public void PlaySound(string audioPath)
    {
        AudioClip clip = ResourceLoader.LoadResourceByName(audioPath) as AudioClip;
        PlaySound(clip);
    }

    public void PlaySound(AudioClip audioClip)
    {
        if (SystemConfigSave.Instance().IsSoundOn)
        {
            if (audioClip != null)
            {
                // Stopping before swapping the clip means a new sound cuts off the one still
                // playing on this source.
                soundSource.Stop();
                soundSource.clip = audioClip;
                soundSource.Play();
            }
            else
            {
                Debug.LogError("Sound not set!");
            }
        }
    }

    public void TurnOffSound()
    {
        if (soundSource)
        {
            soundSource.Stop();
            soundSource.mute = true;
        }

        if (effectSource)
        {
            effectSource.Stop();
            effectSource.mute = true;
        }
    }

    public void StopSound()
    {
        if (soundSource)
        {
            soundSource.Stop();
        }
    }
    public void TurnOnSound()
    {
        if (soundSource)
        {
            soundSource.mute = false;
        }

        if (effectSource)
        {
            effectSource.mute = false;
        }
    }

    public void PlayEffect(string audioPath)
    {
        AudioClip clip = ResourceLoader.LoadResourceByName(audioPath) as AudioClip;
        PlayEffect(clip);
    }

    public void PlayEffect(AudioClip audioClip)
    {
        if (SystemConfigSave.Instance().IsSoundOn)
        {
            if (audioClip != null)
            {
                // Stop also cuts any effects still sounding on this source, so only the latest
                // one-shot is heard.
                effectSource.Stop();
                effectSource.PlayOneShot(audioClip);
            }
            else
            {
                Debug.LogError("Sound not set!");
            }
        }
    }

    public bool EffectIsPlaying()
    {
        return effectSource.isPlaying;
    }


    public void PlayGameSceneMusic()
    {
        AudioClip tmp = ResourceLoader.LoadResourceByName(Consts.RES_NAME_MUSIC_GAMESCENE, typeof(AudioClip)) as AudioClip;
        PlayMusic(tmp);
    }


    public void StopEffect()
    {
        if (effectSource)
        {
            effectSource.Stop();
        }
    }


    public void PlayMusic(string musicResourceName)
    {
        AudioClip tmp = ResourceLoader.LoadResourceByName(musicResourceName) as AudioClip;
        PlayMusic(tmp);
    }

    public void PlayMusic(AudioClip clip)
    {
        if (musicSource == null)
        {
            return;
        }
        // With music disabled, the call stops and mutes the music instead of playing, even when a
        // clip is given.
        if (!SystemConfigSave.Instance().IsMusicOn)
        {
            TurnOffMusic();
            return;
        }
        if (null == clip)
        {
            Debug.LogWarning("Clip is null.");
            return;
        }

        musicSource.clip = clip;
        musicSource.mute = false;
        musicSource.Play();
        musicSource.loop = true;
    }

    public void TurnOffMusic()
    {
        if (musicSource)
        {
            musicSource.Stop();
            musicSource.mute = true;
        }
    }

    public void TurnOnMusic()
    {
        if (musicSource == null)
        {
            return;
        }

        musicSource.mute = false;
        musicSource.Play();

    }

    public void PauseMusic()
    {
        if (musicSource == null || musicSource.clip == null)
        {
            return;
        }

        // With music disabled, pausing becomes a full stop and mute.
        if (!SystemConfigSave.Instance().IsMusicOn)
        {
            TurnOffMusic();
            return;
        }

        musicSource.Pause();

    }

    public void ContinueMusic()
    {
        if (musicSource == null || musicSource.clip == null)
        {
            return;
        }
        // With music enabled this goes through TurnOnMusic, which also unmutes; otherwise the
        // source is played with its mute flag unchanged.
        if (SystemConfigSave.Instance().IsMusicOn)
        {
            TurnOnMusic();
            return;
        }

        musicSource.Play();
    }

    void Update()
    {
        // Ducking only moves the volume from exactly MUSIC_VOLUME: with the defaults, music at 0.7
        // drops to 0.1 while any sound or effect plays.
        if (mAutoSet
            && (soundSource != null
            && soundSource.isPlaying || effectSource != null && effectSource.isPlaying))
        {
            if (musicSource != null && musicSource.isPlaying && musicSource.volume == MUSIC_VOLUME)
            {
                musicSource.volume = MUSIC_ATTENUATE;
            }
        }
        // Once both soundSource and effectSource are idle, music still at exactly 0.1 returns to
        // 0.7; any other volume is left untouched.
        if (mAutoSet && (soundSource == null || !soundSource.isPlaying))
        {
            if (effectSource == null || !effectSource.isPlaying)
            {
                if (musicSource != null && musicSource.isPlaying && musicSource.volume == MUSIC_ATTENUATE)
                {
                    musicSource.volume = MUSIC_VOLUME;
                }
            }
        }
    }
}
