/*
 * Plays background music and sound effects from clips loaded out of Resources in Awake and looked
 * up by clip name. Awake publishes the component as the static instance, and ForInst calls back
 * only while that instance exists. Saved player preferences can mute effects or silence the music.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TorrirelSoundManager : MonoBehaviour
{

    public static TorrirelSoundManager instance;

    Dictionary<string, AudioClip> _soundDictionary;
    AudioSource[] audioSources;
    AudioSource bgAudioSource;
    AudioSource audioSourceEffect;

    string audio_bg_name = string.Empty;
    public GameObject Sound_Manager;

    List<string> audioList;
    bool isPlayingAudio;

    public static void ForInst(HelperFunction.OneParamFunc<TorrirelSoundManager> func) {
        if (instance != null && func != null) {
            func(instance);
        }
    }

    void Start()
    {
        DontDestroyOnLoad(Sound_Manager);
    }

    void Awake()
    {

        instance = this;

        _soundDictionary = new Dictionary<string, AudioClip>();

        AudioClip[] _soundAry = Resources.LoadAll<AudioClip>("WestWorld/Audios");

        // Index 0 becomes the looping music source and index 1 the effect source, so the object
        // needs at least two AudioSources.
        audioSources = GetComponents<AudioSource>();

        bgAudioSource = audioSources[0];

        bgAudioSource.loop = true;

        audioSourceEffect = audioSources[1];

        foreach (AudioClip _clip in _soundAry)
        {
            _soundDictionary.Add(_clip.name, _clip);
        }

        audioList = new List<string>();

    }

    # region BgAudio
    /// <summary>
    /// 播放背景音乐
    /// audio_name：不带后缀。
    /// </summary>

    public void PlayBGaudio(string audioName, float _volume = 1.0f)
    {
        // An unknown name leaves the current music playing, and the same name doesn't restart it.
        // The volume always comes from the saved setting: 1 minus the stored int, so 0 gives full
        // volume and 1 silence.
        if (_soundDictionary.ContainsKey(audioName))
        {
            if (string.IsNullOrEmpty(audio_bg_name) || !audio_bg_name.Equals(audioName))
            {
                audio_bg_name = audioName;
                bgAudioSource.clip = _soundDictionary[audioName];
                bgAudioSource.Play();
            }
        }
        setBGVolume(1-PlayerPrefs.GetInt("select_bgAudio_list_go"));
    }

    /// <summary>
    /// 设置背景音乐的音量
    /// </summary>
    public void setBGVolume(float _volume)
    {

        bgAudioSource.volume = _volume;
    }

    public void PlayerBGPause()
    {
        bgAudioSource.Pause();
    }
    #endregion
    #region EffectAudio
    /// <summary>
    /// 播放音效
    /// </summary>
    public void PlayAudioEffect(string audioEffectName)
    {
        if (PlayerPrefs.GetInt("select_EffectAudio_list_go")==1)
        {
            return;
        }
        // The name is queued even when it isn't played here. Only PlayAudioEffect2 drains this
        // queue; as there, only the last two names are kept, so it does not grow while undrained.
        audioList.Add(audioEffectName);
        if (audioList.Count > 2)
        {
            audioList.RemoveRange(0, audioList.Count - 2);
        }
        // All these effects share one source, so starting a new effect cuts off the previous one.
        if (_soundDictionary.ContainsKey(audioEffectName))
        {
            audioSourceEffect.clip = _soundDictionary[audioEffectName];
            audioSourceEffect.Play();
        }
    }

    /// <summary>
    /// PlayClipAtPoint plays on a temporary source at p, so these effects can overlap.
    /// </summary>
    public void PlayAudioEffectAtPos(string audioEffectName, Vector3 p)
    {
        if (PlayerPrefs.GetInt("select_EffectAudio_list_go") == 1)
        {
            return;
        }
            if (_soundDictionary.ContainsKey(audioEffectName))
            {
                AudioSource.PlayClipAtPoint(_soundDictionary[audioEffectName], p);
            }
        
    }



    /// <summary>
    /// Plays the older of the last two queued names, waits for the clip's length, then restarts
    /// itself for the next name. The chain ends when the queue is empty or a name has no clip.
    /// </summary>
    IEnumerator PlayAudioEffect2()
    {
        if (audioList.Count > 0)
        {
            if (audioList.Count > 2)
            {
                audioList.RemoveRange(0, audioList.Count - 2);
            }
            string audioEffectName = audioList[0];
            audioList.RemoveAt(0);
            if (_soundDictionary.ContainsKey(audioEffectName))
            {
                isPlayingAudio = true;
                AudioClip clip = _soundDictionary[audioEffectName];
                audioSourceEffect.clip = clip;
                audioSourceEffect.Play();
                yield return new WaitForSeconds(clip.length);
                isPlayingAudio = false;
                StartCoroutine(PlayAudioEffect2());
            }
        }
    }
    #endregion

}
