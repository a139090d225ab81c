/*
 * Central audio manager. A component that holds exactly three AudioSources sets up a looping music
 * channel from the first source and a sound-effect channel from the third; all later calls go
 * through static members. Clips are loaded by name from Resources under ResourcePath.SoundPath and
 * cached in a static pool until CleanUp runs. Mute flags and volumes are kept in PlayerPrefs:
 * Awake reads the mute flags, and LoadVolumePref applies the volumes. The static methods that
 * touch the channels need Awake to have run first.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

public class Ekho : MonoBehaviour 
{
    private static Dictionary<String, AudioClip> m_audioClipPool = new Dictionary<String, AudioClip>();
    public static AudioSource m_audioSourceMainBGMChannel;
    public static AudioSource m_audioSourceSEChannel;
    /// <summary>
    /// Kept so that StopMusic can give iTween a GameObject whose component receives the fade's
    /// completion message.
    /// </summary>
    private static GameObject m_gameObject;

    private static string m_BGMVolumePrefName = "BGMVolume";
    private static string m_SEVolumePrefName = "SEVolume";
    private static bool m_BGMMute = false;
    private static bool m_SEMute = false;
    private static string m_BGMMutePrefName = "BGMMute";
    private static string m_SEMutePrefName = "SEMute";
	
	void Awake()
    {
        useGUILayout = false;

        if(PlayerPrefs.HasKey(m_BGMMutePrefName))
            m_BGMMute = (PlayerPrefs.GetInt(m_BGMMutePrefName) == 0) ? false : true;
        if(PlayerPrefs.HasKey(m_SEMutePrefName))
            m_SEMute = (PlayerPrefs.GetInt(m_SEMutePrefName) == 0) ? false : true;

		AudioSource[] aSources = GetComponents<AudioSource>();
        m_gameObject = gameObject;

        // The second source (index 1) is never assigned. With any count other than three, both
        // channels stay unset.
        if (aSources.Length == 3)
        {
            m_audioSourceMainBGMChannel = aSources[0];
            m_audioSourceMainBGMChannel.loop = true;
            m_audioSourceMainBGMChannel.priority = 128;
            m_audioSourceMainBGMChannel.mute = m_BGMMute;
            m_audioSourceMainBGMChannel.PlayDelayed(0);

            m_audioSourceSEChannel = aSources[2];
            m_audioSourceSEChannel.loop = false;
            m_audioSourceSEChannel.priority = 127;
            m_audioSourceSEChannel.mute = m_SEMute;
            m_audioSourceSEChannel.PlayDelayed(0);

            // Called only after both channels are assigned, because LoadVolumePref skips any
            // channel that is still null.
            LoadVolumePref();
		}
        else
        {
            Debug.Log("Oops! Make sure there are exactly three audio sources component on GlobalSoundManager.");
        }
	}
    /// <summary>
    /// Turns the music and sound-effect source components on or off together.
    /// </summary>
    public static void setMusicEnable(bool istrue)//设置是否播放背景音乐
    {
        if(istrue)
        {
            m_audioSourceMainBGMChannel.enabled = true;
            m_audioSourceSEChannel.enabled = true;
        }
        else
        {
            Debug.Log("--------enable music");
            m_audioSourceMainBGMChannel.enabled = false;//停止播放背景音乐
            m_audioSourceSEChannel.enabled = false;
        }
    }

	public static void CleanUp()
	{
		m_audioClipPool.Clear();
	}

    public static void LoadVolumePref()
    {
        // A channel keeps its inspector volume until SaveVolumePref has stored a value for it.
        if(m_audioSourceMainBGMChannel != null && PlayerPrefs.HasKey(m_BGMVolumePrefName))
            m_audioSourceMainBGMChannel.volume = PlayerPrefs.GetFloat(m_BGMVolumePrefName, 0.38f);
        if(m_audioSourceSEChannel != null && PlayerPrefs.HasKey(m_SEVolumePrefName)) 
            m_audioSourceSEChannel.volume = PlayerPrefs.GetFloat(m_SEVolumePrefName, 0.58f);
    }
    public static void SaveVolumePref()
    {
        if(m_audioSourceMainBGMChannel != null)
            PlayerPrefs.SetFloat(m_BGMVolumePrefName, m_audioSourceMainBGMChannel.volume);
        if(m_audioSourceSEChannel != null)
            PlayerPrefs.SetFloat(m_SEVolumePrefName, m_audioSourceSEChannel.volume);
    }

    public static void SetBGMMute(bool b)
    {
        m_BGMMute = b;
        m_audioSourceMainBGMChannel.mute = b;
        // Stored as 1 or 0 so that Awake can restore it on the next launch.
        if(b)
            PlayerPrefs.SetInt(m_BGMMutePrefName, 1);
        else
            PlayerPrefs.SetInt(m_BGMMutePrefName, 0);
    }
    public static void SetSEMute(bool b)
    {
        m_SEMute = b;
        m_audioSourceSEChannel.mute = b;
        if(b)
            PlayerPrefs.SetInt(m_SEMutePrefName, 1);
        else
            PlayerPrefs.SetInt(m_SEMutePrefName, 0);
    }
    public static bool GetBGMMute()
    {
        return m_BGMMute;
    }
    public static bool GetSEMute()
    {
        return m_SEMute;
    }

	public static void PlaySound(string clipName, float volume)
	{
        // clipName goes straight to GrabAudioClip, which returns null for a null or empty name.
        if (!m_SEMute)
        {
            m_audioSourceSEChannel.PlayOneShot(GrabAudioClip(clipName), volume);
        }
	}

    public static void PlaySound(string clipName)
    {
        if (!String.IsNullOrEmpty(clipName))
        {
            if (!m_SEMute)
            {
                m_audioSourceSEChannel.PlayOneShot(GrabAudioClip(clipName));
            }
        }
    }

    public static void SetSEChannelPitch(float pitch)
    {
        m_audioSourceSEChannel.pitch = pitch;
    }

    public static void PlaySound(string clipName, Vector3 position, float volume)
    {
        if (!m_SEMute)
        {
            // PlayClipAtPoint plays at a world position, apart from the sound-effect channel, so
            // SetSEChannelPitch and that channel's volume do not apply here; only m_SEMute is
            // checked.
            AudioSource.PlayClipAtPoint(GrabAudioClip(clipName), position, volume);
        }
    }

    public static void PlaySound(string clipName, Vector3 position)
    {
        if (!m_SEMute)
        {
            AudioSource.PlayClipAtPoint(GrabAudioClip(clipName), position);
        }
    }

	/// <summary>
	/// Plays on the target's own AudioSource. If the target has none, one is added with linear
	/// rolloff out to 100 units, and later calls reuse it.
	/// </summary>
	public static void PlaySound(string clipName, GameObject gameObject, float volume)
	{
		// The clipName is the name of an audio clip.

        if (!m_SEMute)
        {
		    AudioSource aSource = gameObject.audio;
		    if(null == aSource)
		    {
			    aSource = gameObject.AddComponent<AudioSource>();
                aSource.priority = 126;
                aSource.rolloffMode = AudioRolloffMode.Linear;
                aSource.maxDistance = 100.0f;
		    }

		    aSource.PlayOneShot(GrabAudioClip(clipName), volume);
        }
	}

	public static void PlaySound(string clipName, GameObject gameObject, float volume, bool loop)
	{
		// The clipName is the name of an audio clip.

        if (!m_SEMute)
        {
		    AudioSource aSource = gameObject.audio;
		    if(null == aSource)
		    {
			    aSource = gameObject.AddComponent<AudioSource>();
                aSource.priority = 126;
                aSource.rolloffMode = AudioRolloffMode.Linear;
                aSource.maxDistance = 100.0f;
                // Stops the added source from starting by itself; playback here is always started
                // explicitly.
                aSource.playOnAwake = false;
		    }

            AudioClip targetClip = GrabAudioClip(clipName);

            // If the clip is missing, the source is left untouched.
            if(targetClip == null) return;
            
            // A looping request for the clip that is already playing is ignored, so repeated calls
            // do not restart the loop. A non-looping request, or one made while the source is
            // stopped, always restarts playback.
            if(aSource.clip != null && aSource.clip.name == targetClip.name && aSource.isPlaying && loop) return;
            
		    aSource.loop = loop;
		    aSource.volume = volume;
            aSource.clip = targetClip;
		    aSource.Play();

        }
	}

    /// <summary>
    /// Starts the track only if the clip changed or the channel has stopped, so repeated calls for
    /// the same track do not restart it. An unknown name loads null and leaves the music as it is.
    /// </summary>
    public static void PlayMusic(string clipName)
    {
        AudioClip clip = GrabAudioClip(clipName);
        if (clip != null)
        {
            if (m_audioSourceMainBGMChannel.clip != clip)
            {
                m_audioSourceMainBGMChannel.clip = clip;
                m_audioSourceMainBGMChannel.Play();
            }
            else
            {
                if (!m_audioSourceMainBGMChannel.isPlaying)
                    m_audioSourceMainBGMChannel.Play();
            }
        }
    }

    public static void StopMusic(bool fade)
    {
        if (fade)
        {
            // iTween fades the music source's volume to 0, then sends "StopPlayingMainChannel" to
            // m_gameObject, which calls the private method below.
            Hashtable htable = new Hashtable();
            htable.Add("audiosource", m_audioSourceMainBGMChannel);
            htable.Add("volume", 0.0f);
            htable.Add("oncomplete", "StopPlayingMainChannel");

            iTween.AudioTo(m_gameObject, htable);
        }
        else
        {
            m_audioSourceMainBGMChannel.Stop();
        }
    }

    private void StopPlayingMainChannel()
    {
        // The fade left the volume at 0. The saved volume, or 0.35 if none was saved, is restored
        // before stopping so that the next PlayMusic is audible.
        m_audioSourceMainBGMChannel.volume = PlayerPrefs.GetFloat(m_BGMVolumePrefName, 0.35f);
        m_audioSourceMainBGMChannel.Stop();
    }

    /// <summary>
    /// Returns a cached clip, or loads ResourcePath.SoundPath + clipName and caches it. A failed
    /// load is logged and not cached, so it is tried again on every later call.
    /// </summary>
    public static AudioClip GrabAudioClip(string clipName)
    {
        if (!String.IsNullOrEmpty(clipName))
        {
            if (m_audioClipPool.ContainsKey(clipName))
            {
                return m_audioClipPool[clipName];
            }
            else
            {
                AudioClip retClip = (AudioClip)Resources.Load(ResourcePath.SoundPath + clipName);
                if (retClip != null)
                {
                    m_audioClipPool.Add(clipName, retClip);
                    return retClip;
                }
                else
                {
                    Debug.LogWarning("Clip not found: " + clipName);
                    return null;
                }
            }
        }

        return null;
    }
}
