/*
 * Plays a sound on start, taking the sound id from the object's name with "(Clone)" removed. A
 * name that is not a number makes Convert.ToUInt32 throw, and a clip that fails to load is
 * skipped.
 */
using UnityEngine;

public class OnSelectSoundCtrl : MonoBehaviour {

    private AudioClip clip;

	// Use this for initialization
	void Start () {
	    string name = this.gameObject.name.Replace("(Clone)",string.Empty);
        uint id = System.Convert.ToUInt32(name);
	    SetData(id);
	}
	 
    public void SetData(uint id) {
		SoundTemplate tplt = DataManager.GetSoundTemplate(id);
		string soundName = tplt.AppearanceNAME1;
		clip = Resources.Load("Sounds/" + soundName) as AudioClip;
		if(clip != null){
		  MusicCtrl1.Instance.PlaySound(clip);
		}
    }
	// Update is called once per frame
	void Update () {
	
	}
}
