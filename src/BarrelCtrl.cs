/*
 * Keeps one ball waiting at newBallPos. On MakeBall it moves that ball to startPos, turns on
 * collision and gravity, pushes it out along startPos.forward, and spawns the next ball.
 */
using UnityEngine;
using System.Collections.Generic;

public class BarrelCtrl : MonoBehaviour 
{
	public CannonCtrl cannon;
	
	//炮筒
	public int choose=1;
	public Transform startPos;
	//炮弹
	public List<GameObject> balls;
	public Vector3 newBallPos;
	
	public AudioClip barrelSound;   //炮筒声音
	
	private GameObject currentBall;
	private int ballID;
	private AudioSource audioSource;
	int indexFire=1;
	
	// Use this for initialization
	void Start () 
	{
		NewBall();
		audioSource=GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Changing choose at runtime destroys the waiting ball and spawns one from
		// balls[choose-1]. ballID starts at 0, so this step also runs on the first frame.
		if(ballID!=choose)
		{
			ballID=choose;
			Destroy(currentBall);
			NewBall();
		}
	}
	
	void OnDestroy()
	{
		Destroy(currentBall);
	}
	//新建一个球
	public void NewBall()
	{
		//切球
		currentBall=Object.Instantiate(balls[choose-1],newBallPos,Quaternion.identity) as GameObject;
		currentBall.transform.FindChild("EffectPos").GetComponent<FireBallCtrl>().isFire=true;
	}
	//发射球
	public void MakeBall()
	{
		SoundsCtrl.Instance.PlaySound("5004");
		audioSource.PlayOneShot(barrelSound);
		currentBall.transform.position=startPos.transform.position;
		GameObject obj=currentBall;
		obj.collider.isTrigger=false;
		obj.rigidbody.useGravity=true;
		
		switch(indexFire)
		{
		case 1:
			obj.rigidbody.AddForce(startPos.forward*120000);
			break;
		case 2:
			obj.rigidbody.AddForce(startPos.forward*120000);
			break;
		case 3:
			obj.rigidbody.AddForce(startPos.forward*120000);
			break;
		}
		
		// indexFire cycles 1, 2, 3, 1; every case applies the same force.
		indexFire++;
		if(indexFire>3)
		{
			indexFire=1;
		}
		
		// After this call the fired ball is no longer referenced here, so OnDestroy removes only
		// the waiting ball.
		NewBall();
	}
	
	public void EndAnger()
	{
		cannon.EndFire();
	}
}
