/*
 * Caps the frame rate at 20 and shows a frames-per-second label measured over intervals of real
 * time.
 */
using UnityEngine;

public class ShowFPS : MonoBehaviour
{

	/// 计算FPS的间隔时间.单位秒
	public float f_UpdateInterval = 0.5f;

	//最后间隔时间
	private float f_LastInterval;
	//间隔内计算的帧数
	private int i_Frames = 0;
	//每秒钟显示的帧数FPS，在OnGUI中输出。
	private float f_Fps;	

	void Awake ()
	{
		Application.targetFrameRate = 20;
	}

	void Start()
	{
		f_LastInterval = Time.realtimeSinceStartup;
		i_Frames = 0;
	}
	
	void OnGUI()
	{
		GUI.Label (new Rect(0,100,200,200),"FPS:" + f_Fps.ToString("f2"));
	}
	
	void Update () 
	{
		++i_Frames;
		if (Time.realtimeSinceStartup > f_LastInterval + f_UpdateInterval) 			
		{
			// Frames divided by elapsed real seconds, e.g. 11 frames over 0.55 s gives 20.00.
			f_Fps = i_Frames / (Time.realtimeSinceStartup-f_LastInterval);
			i_Frames = 0;
			f_LastInterval = Time.realtimeSinceStartup;
		}
	}
}
