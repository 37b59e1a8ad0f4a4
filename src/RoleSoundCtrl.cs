/*
 * Loads a character's appearance, strike and death sounds from a sound template and plays them
 * through one AudioSource. SetData must run first: it clears the three lists and refills them
 * through FindSound, which maps a variant number 1 to 5 and a category to a clip and its duration.
 * PlaySound picks a clip from the lists, plays it as a one-shot and schedules StopSound after the
 * category's duration. isPlaying tracks that window. SoundBase is the serializable record stored
 * in the lists.
 */
using UnityEngine;
using System.Collections.Generic; 

public class RoleSoundCtrl : MonoBehaviour
{
    public AudioSource source;
    /// <summary>
    /// True from the start of a one-shot until StopSound runs. StopSound only clears this flag and
    /// never touches the AudioSource.
    /// </summary>
    public bool isPlaying; 
    public List<SoundBase> startSounds = new List<SoundBase>();
    public List<SoundBase> hitSounds = new List<SoundBase>();
    public List<SoundBase> deathSounds = new List<SoundBase>();

    public bool isDemo;
    public bool isDemoRepeat;
    private int index;

    private SoundTemplate soundData;

    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // When both demo flags are set, index is reset to 0 once and the repeat flag is cleared,
        // so this runs a single time per request.
        if (isDemo && isDemoRepeat)
        {
            index = 0;
            isDemoRepeat = false;
        }
	}

    /// <summary>
    /// Random.Range on ints excludes the max. With AppearanceNUM 3, Range(1, 4) picks 1, 2 or 3. A
    /// count of 0 gives Range(1, 1), which returns 1. The local index hides the field of the same
    /// name.
    /// </summary>
    public void SetData(int id)
    {
        startSounds.Clear();
        hitSounds.Clear();
        deathSounds.Clear();

        soundData = DataManager.GetSoundTemplate((uint)id);

        int index = UnityEngine.Random.Range(1, soundData.AppearanceNUM + 1);
        // The literal 1 equals SoundBase.Type.StartSound. Strike sounds add every variant
        // 1..StrikeNUM, while appearance and death keep one random variant each.
        startSounds.Add(FindSound(index, 1));
        for (int i = 1; i < soundData.StrikeNUM + 1; i++)
        {
            hitSounds.Add(FindSound(i, (int)SoundBase.Type.HitSound));
        }
        index = UnityEngine.Random.Range(1, soundData.DeathNUM + 1);
        deathSounds.Add(FindSound(index, (int)SoundBase.Type.DeathSound));
    }

    /// <summary>
    /// index chooses the numbered name field (1 to 5) and state chooses the category (1 appearance,
    /// 2 strike, 3 death). The clip loads from "Sounds/" plus that name. The duration comes from
    /// the category, not the variant. An index outside 1..5 or a state outside 1..3 returns a
    /// record with no clip and soundTime 0.
    /// </summary>
    public SoundBase FindSound(int index, int state)
    {
        var sound = new SoundBase();
        sound.soundType = (SoundBase.Type)state;

        #region 业务注释点C
        switch (index)
        {
            case 1:
                {
                    if (state == 1)
                    {
                        sound.soundTime = soundData.AppearanceTIME;
                        sound.sound = Resources.Load("Sounds/" + soundData.AppearanceNAME1) as AudioClip;
                    }
                    else if (state == 2)
                    {
                        sound.soundTime = soundData.StrikeTIME;
                        sound.sound = Resources.Load("Sounds/" + soundData.StrikeNAME1) as AudioClip;
                    }
                    else if (state == 3)
                    {
                        sound.soundTime = soundData.DeathTIME;
                        sound.sound = Resources.Load("Sounds/" + soundData.DeathNAME1) as AudioClip;
                    }
                }
                break;
            case 2:
                {
                    if (state == 1)
                    {
                        sound.soundTime = soundData.AppearanceTIME;
                        sound.sound = Resources.Load("Sounds/" + soundData.AppearanceNAME2) as AudioClip;
                    }
                    else if (state == 2)
                    {
                        sound.soundTime = soundData.StrikeTIME;
                        sound.sound = Resources.Load("Sounds/" + soundData.StrikeNAME2) as AudioClip;
                    }
                    else if (state == 3)
                    {
                        sound.soundTime = soundData.DeathTIME;
                        sound.sound = Resources.Load("Sounds/" + soundData.DeathNAME2) as AudioClip;
                    }
                }
                break;
            case 3:
                {
                    if (state == 1)
                    {
                        sound.soundTime = soundData.AppearanceTIME;
                        sound.sound = Resources.Load("Sounds/" + soundData.AppearanceNAME3) as AudioClip;
                    }
                    else if (state == 2)
                    {
                        sound.soundTime = soundData.StrikeTIME;
                        sound.sound = Resources.Load("Sounds/" + soundData.StrikeNAME3) as AudioClip;
                    }
                    else if (state == 3)
                    {
                        sound.soundTime = soundData.DeathTIME;
                        sound.sound = Resources.Load("Sounds/" + soundData.DeathNAME3) as AudioClip;
                    }
                }
                break;
            case 4:
                {
                    if (state == 1)
                    {
                        sound.soundTime = soundData.AppearanceTIME;
                        sound.sound = Resources.Load("Sounds/" + soundData.AppearanceNAME4) as AudioClip;
                    }
                    else if (state == 2)
                    {
                        sound.soundTime = soundData.StrikeTIME;
                        sound.sound = Resources.Load("Sounds/" + soundData.StrikeNAME4) as AudioClip;
                    }
                    else if (state == 3)
                    {
                        sound.soundTime = soundData.DeathTIME;
                        sound.sound = Resources.Load("Sounds/" + soundData.DeathNAME4) as AudioClip;
                    }
                }
                break;
            case 5:
                {
                    if (state == 1)
                    {
                        sound.soundTime = soundData.AppearanceTIME;
                        sound.sound = Resources.Load("Sounds/" + soundData.AppearanceNAME5) as AudioClip;
                    }
                    else if (state == 2)
                    {
                        sound.soundTime = soundData.StrikeTIME;
                        sound.sound = Resources.Load("Sounds/" + soundData.StrikeNAME5) as AudioClip;
                    }
                    else if (state == 3)
                    {
                        sound.soundTime = soundData.DeathTIME;
                        sound.sound = Resources.Load("Sounds/" + soundData.DeathNAME5) as AudioClip;
                    }
                }
                break;
            default:
                break;
        }
        #endregion

        return sound;
    }

    public void PlaySound(int state)
    {
        // Each case reads from lists filled by SetData. Before that they are empty, and indexing
        // them throws.
        switch (state)
        {
            case 1:     //Appearance
                PlaySound(startSounds[0].sound, startSounds[0].soundTime);
                break;
            case 2:     //Strike
                // Range(0, Count) yields 0..Count-1. With StrikeNUM 4, any of the four hit sounds
                // can play.
                int index = Random.Range(0, hitSounds.Count);
                PlaySound(hitSounds[index].sound, hitSounds[index].soundTime);
                break;
            case 3:     //Death
                PlaySound(deathSounds[0].sound, deathSounds[0].soundTime);
                break;
            default:
                break;
        }
    }

    private void PlaySound(AudioClip sound, float time)
    {
        isPlaying = true;
        source.PlayOneShot(sound);
        // Schedules StopSound after time seconds. StopSound cancels its own pending calls, so a
        // second PlaySound before the first ends has isPlaying cleared at the earlier deadline.
        InvokeRepeating("StopSound", time, 0);
    }

    public void StopSound()
    {
        isPlaying = false;
        if (IsInvoking("StopSound"))
        {
            CancelInvoke("StopSound");
        }
    }
}

[System.Serializable]
public class SoundBase
{
    /// <summary>
    /// The values 1, 2 and 3 match the state integers that FindSound and PlaySound take, with None
    /// as 0.
    /// </summary>
    public enum Type
    {
        None,
        StartSound,
        HitSound,
        DeathSound,
    }
    public Type soundType;
    public AudioClip sound;
    public float soundTime;
}
