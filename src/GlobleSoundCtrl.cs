/*
 * Toggles global sound between mute and full volume through AudioListener.volume, keeping isSound
 * and the mute picture in step with it.
 */
using UnityEngine;

public class GlobleSoundCtrl : MonoBehaviour
{
    public UIButton sound;//开关
    public GameObject pic;//静音
    public bool isSound = true;
	// Use this for initialization
	void Start ()
    {
        // Any volume other than exactly 0 counts as on, so a volume of 0.5 shows as unmuted; two
        // clicks then set it to 0 and then to 1, not back to 0.5.
        if(AudioListener.volume == 0)
        {
            isSound = false;
            pic.SetActive(true);
        }
        else
        {
            isSound = true;
            pic.SetActive(false);
        }
        sound.SetValueChangedDelegate(SoundClick);
	}
	
	// Update is called once per frame
	void Update ()
    {

    }

    /// <summary>
    /// 开关
    /// </summary>
    /// <param name="obj"></param>
    public void SoundClick(IUIObject obj)
    {
        if(isSound)
        {
            isSound = false;
            AudioListener.volume = 0;
            pic.SetActive(true);
        }
        else
        {
            isSound = true;
            AudioListener.volume =1;
            pic.SetActive(false);
        }
    }
}
