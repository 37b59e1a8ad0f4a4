/*
 * Plays UI and map sound effects through the AudioSource on this object. It picks clips by fixed
 * index from two inspector lists. The static Instance is set only in Start, so callers reach it
 * after this component has started. Each play method needs its list to hold a clip at that index.
 * One-shot effects play on top of whatever is running, while the transition methods replace the
 * source's clip and restart it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 控制按钮声音播放
/// </summary>
public class MusicCtrl1 : MonoBehaviour
{

    public AudioClip MainPlaneSound;
    public List<AudioClip> musics = new List<AudioClip>();
    public List<AudioClip> pleasureHuntMusics = new List<AudioClip>();
    /// <summary>
    /// Set by the most recent Start; a second instance would overwrite it.
    /// </summary>
    private static MusicCtrl1 instance;

    public static MusicCtrl1 Instance
    {
        get { return MusicCtrl1.instance; }
    }

    // Use this for initialization
    
    void Start()
    {
        MusicCtrl1.instance = this;

        
    }

    //播放按钮声音
    public void PlayButtonSound()
    {
        // The click sound is skipped while the game master is in the Fight state. Every other
        // state plays musics[0].
        if (GameMaster.Instance.currentState != GameMaster.CurState.Fight)
        {
            gameObject.audio.PlayOneShot(musics[0]);
        }
    }

    //播放声音
    public void PlaySound(AudioClip clip)
    {
        // A null clip is ignored instead of being passed to PlayOneShot.
        if (clip != null)
        {
            gameObject.audio.PlayOneShot(clip);
        }
    }
    //增加属性按钮声音
    public void PlayUpLevelSound()
    {
        gameObject.audio.PlayOneShot(musics[5]);
    }
    //进阶面板按钮声音
    public void AdvancePlaySound()
    {
        gameObject.audio.PlayOneShot(musics[1]);
    }
    //进阶选角色按钮声音
    public void AdvanceSelectRole()
    {
        gameObject.audio.PlayOneShot(musics[2]);
    }

    //系统界面打开按钮声音
    public void PlayOpenSound()
    {
        gameObject.audio.PlayOneShot(musics[3]);
    }

    //领金币等按钮声音
    public void PlayGoldSound()
    {
        gameObject.audio.PlayOneShot(musics[4]);
    }

    #region 传送
    //传送按钮声音
    public void PlayPleasureHuntTransmitSound()
    {
        gameObject.audio.PlayOneShot(pleasureHuntMusics[0]);
    }
    #endregion

    #region 地图掉落

    //金币
    public void PlayPleasureHuntGoldSound()
    {
        gameObject.audio.PlayOneShot(pleasureHuntMusics[1]);
    }

    //水晶
    public void PlayPleasureHuntCrystalSound()
    {
        gameObject.audio.PlayOneShot(pleasureHuntMusics[2]);
    }

    //buffer
    public void PlayPleasureHuntBufferSound()
    {
        gameObject.audio.PlayOneShot(pleasureHuntMusics[3]);
    }

    /// <summary>
    /// 其他掉落
    /// </summary>
    public void PlayPleasureHuntOtherSound()
    {
        gameObject.audio.PlayOneShot(pleasureHuntMusics[4]);
    }
    /// <summary>
    /// 过渡音乐
    /// </summary>
    public void PlayPleasureHuntTranslateSound()
    {
        // Assigning the clip and calling Play replaces the source's current clip, rather than
        // layering a one-shot over it.
        gameObject.audio.clip = pleasureHuntMusics[5];
        gameObject.audio.Play();
    }

    /// <summary>
    /// 结束过渡音乐
    /// </summary>
    public void StopPleasureHuntTranslateSound()
    {
        // Puts MainPlaneSound back as the source's clip, replacing the transition clip set by
        // PlayPleasureHuntTranslateSound.
        gameObject.audio.clip = MainPlaneSound;
        gameObject.audio.Play();
    }

    #endregion

    #region 点击背包
    /// <summary>
    /// 点击背包声音
    /// </summary>
    public void PlayEnterPackageSound()
    {
        gameObject.audio.PlayOneShot(pleasureHuntMusics[6]);
    }

    /// <summary>
    /// 开箱子
    /// </summary>
    public void PlayOpenBoxSound()
    {
        gameObject.audio.PlayOneShot(pleasureHuntMusics[7]);
    }

    #endregion
}
