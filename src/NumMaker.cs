/*
 * Builds a digit atlas at startup. It packs texs into one texture, applies it to this renderer,
 * and writes it as a PNG under Sprite Atlases in the data path. It then hands NumCtrl the packed
 * UV rects and each source texture's pixel size, indexed the same as texs.
 */
using UnityEngine;
using System.IO;

public class NumMaker : MonoBehaviour {

	public NumCtrl nm;
	public string newTextureName = "新图名字";
	public Texture2D[]	texs;
	public Texture2D	makeTexture;
	public Rect[]		uvRects;
	public int maxSize;
	public int padding;
	void Start () {
		makeTexture = MakeNewTexture(texs);
		renderer.material.mainTexture = makeTexture;
		MakePNG(makeTexture,newTextureName );
		nm.uvRects = uvRects;
		nm.wh = new Vector2[texs.Length];
		for(int i=0;i<texs.Length;i++){
			nm.wh[i].Set(texs[i].width,texs[i].height);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public Texture2D MakeNewTexture(Texture2D[] ts){
		int tw = 0;
		foreach(Texture2D t in ts){
			tw = t.width;
		}

		Texture2D tt = new Texture2D(4,4);
		// PackTextures returns rects in 0-1 UV space, one per input texture, in input order.
		uvRects = tt.PackTextures(ts,2,maxSize);
		return tt;
	}
	
	public void MakePNG(Texture2D tex,string name){
		byte[] _bytes = tex.EncodeToPNG();
		
		FileStream _file = File.Open(Application.dataPath + "/Sprite Atlases/" + name + ".png",FileMode.Create);
		BinaryWriter _binary = new BinaryWriter(_file);
		_binary.Write(_bytes);
		_file.Close();
	}
}
