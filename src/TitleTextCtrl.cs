using System.Collections.Generic;

using UnityEngine;


using Debuger;


public class TitleTextCtrl : MonoBehaviour {

    public List<Texture2D> titleTexts = new List<Texture2D>();

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SetText(string id)
    {
        // Picks the texture whose asset name equals id; if several match, the last one wins, and
        // if none match the texture is unchanged.
        foreach(Texture2D tex in titleTexts)
        {
            if (tex.name == id)
            {
                renderer.material.mainTexture = tex;
            }
        }
    }
}
