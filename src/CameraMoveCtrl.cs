/*
 * After delay seconds, asks the shared CameraCtrl instance, when one exists, to play a camera move
 * of the chosen type, length and speed.
 */
using UnityEngine;

public class CameraMoveCtrl : MonoBehaviour 
{
	public float delay;
	public int speed;
	public int times;//持续时间/0.02

	public Type type = Type.UpAndDown;
	void Start () {
	
		InvokeRepeating("CameraMove",delay,0);
	}
	
	void Update () {
	}
	
	public void CameraMove()
	{
		if(CameraCtrl.instance != null)
		{
			CameraCtrl.instance.ShowCameraMove((int)type,times,speed);
		}
	}

	public enum Type
	{
		UpAndDown = 1,
		LeftAndRight
	}
}
