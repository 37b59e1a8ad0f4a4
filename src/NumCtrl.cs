/*
 * Draws the digit string in num as a mesh of textured quads, one per character, using per-digit
 * pixel sizes from wh and atlas rects from uvRects. ShowText rebuilds the mesh and pulses the
 * Animator. A first call sets a one-frame slow pulse and opens a one-second window; a call inside
 * that window pulses fast instead and restarts the window. Update carries out the pulses, lets Q
 * re-run ShowText, and destroys the object once isDel is set and the legacy animation has stopped.
 */
using UnityEngine;
using System.Collections.Generic;

public class NumCtrl : MonoBehaviour {
	
	private int places;
	private int[] nums;
	public string num="";
	public int size = 28;
	public Rect[] uvRects; 	//uv坐标
	public Vector2[] wh; 	//图片长宽
	public Mesh mesh;
	
	private Animator curAnimator;
	private bool isSlow;
	private bool isFast;
	public bool isDel = false;
	
	private List<Vector2> widthAndHeight = new List<Vector2>();
	
	private int slowNum = 1;
	private int fastNum = 1;
    private bool isDelaying = false;
	
	void Start(){
		curAnimator = gameObject.GetComponent<Animator>();
	}

	// Update is called once per frame
	void Update () {
		// Fast wins over slow when both are pending.
		if(isFast){
			FastText();
		}else if(isSlow){
			SlowText();
		}
		
        
        if (Input.GetKeyUp(KeyCode.Q)) {
            ShowText();
        }
        
        if(isDel && !animation.isPlaying){
			isDel = false;
			Destroy(gameObject);
		}
	}
	
	//强制 播放 图片
	public void FastText(){
		// Two-step pulse: the first Update sets the bool true, and the next sets it false and
		// clears isFast.
		if(fastNum == 1){
			curAnimator.SetBool("fast", true);
			fastNum = 2;
		}else if(fastNum == 2){
			curAnimator.SetBool("fast", false);
			fastNum = 1;
			isFast = false;
		}
	}
	
	//慢慢 播图片
	public void SlowText(){
		if(slowNum == 1){
			curAnimator.SetBool("slow", true);
		    slowNum = 2;
		}else if(slowNum == 2){
            curAnimator.SetBool("slow",false);
            slowNum = 1;
            isSlow = false;
        }
	}
	
	public void SetDelay(){
		isDelaying = false;
	}
	
	//显示数字
	public void ShowText(){
		if (isDelaying) {
			isFast = true;
			if (IsInvoking ("SetDelay")) {
				CancelInvoke ("SetDelay");
			}
			InvokeRepeating ("SetDelay", 1.0f, 0); 
		} else if (curAnimator != null) {
			isSlow = true;
			isDelaying = true;
			InvokeRepeating ("SetDelay", 1.0f, 0);
		}

		if (mesh != null) {
			mesh.Clear ();
			Destroy (mesh);
		}
		
		places = num.Length;
		widthAndHeight.Clear();

        // Each character must be a digit that indexes wh and uvRects. A '-' returns with the old
        // mesh already destroyed and no new one assigned, and any other non-digit makes
        // Convert.ToInt32 throw.
        char[] char_array = num.ToCharArray();
        nums = new int[places];
		for (int i = 0; i < places; i++) {
            if (char_array[i] == '-') {
                return;
            }
            nums[i] = System.Convert.ToInt32(char_array[i].ToString());
            Vector2 v = new Vector2(wh[nums[i]].x,wh[nums[i]].y);
			widthAndHeight.Add(v);
		}
		mesh = CreateMesh(places,widthAndHeight);
		this.GetComponent<MeshFilter>().mesh = mesh;
	}

	//创建网格
	public Mesh CreateMesh(int count, List<Vector2> wh) {	
		float offsetx = 0;
		Mesh mymesh = new Mesh ();
		// Quad corners go top-right, bottom-right, bottom-left, top-left, in wh pixel units. With
		// widths 20 and 24, the first digit spans x 0 to 20 and the second spans 20 to 44.
		Vector3[] vertices = new Vector3[count * 4];
		Vector2[] uv = new Vector2[count * 4];
		
		for (int i = 0; i < count; ++i) {
			for (int j = 0; j < 4; ++j) {
				switch(j){
				    case 0:
					    vertices[i * 4 + j].Set(offsetx + wh[i].x,wh[i].y,0);
					    uv[i * 4 + j].Set(uvRects[nums[i]].xMax,uvRects[nums[i]].yMax);	
					    break;
				    case 1:
					    vertices[i * 4 + j].Set(offsetx + wh[i].x,0,0); 
					    uv[i * 4 + j].Set(uvRects[nums[i]].xMax,uvRects[nums[i]].yMin);
					    break;
				    case 2:
					    vertices[i * 4 + j].Set(offsetx,0,0);
					    uv[i * 4 + j].Set(uvRects[nums[i]].xMin,uvRects[nums[i]].yMin);
					    break;
				    case 3:
					    vertices[i * 4 + j].Set(offsetx,wh[i].y,0);
					    uv[i * 4 + j].Set(uvRects[nums[i]].xMin,uvRects[nums[i]].yMax);
					    break;
				}
			}
			offsetx += wh[i].x;
		}
		mymesh.vertices = vertices;
        mymesh.uv = uv;

		// Each quad becomes triangles (0,1,2) and (2,3,0), offset by 4 vertices per digit.
		int[] triangles = new int[count * 6];
		for (int i = 0; i < count; ++i) {
			for (int j = 0; j < 6; ++j) {
				switch(j){
				    case 0: 
					    triangles[i * 6 + j] = 0 + i * 4;
					    break;
				    case 1: 
					    triangles[i * 6 + j] = 1 + i * 4;
					    break;
				    case 2: 
					    triangles[i * 6 + j] = 2 + i * 4;
					    break;
				    case 3: 
					    triangles[i * 6 + j] = 2 + i * 4;
					    break;
				    case 4: 
					    triangles[i * 6 + j] = 3 + i * 4;
					    break;
				    case 5: 
					    triangles[i * 6 + j] = 0 + i * 4;
					    break;
				}
			}
		}
		mymesh.triangles = triangles;
		return mymesh;
	}

}
