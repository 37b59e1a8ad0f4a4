/*
 * Tracks UI locks and, each frame, turns this object's collider on while any lock is held and off
 * otherwise; LockUI and UnlockUI nest through a counter, while the network calls set one flag.
 */
using UnityEngine;
using Debuger;

public class LockUICtrl : MonoBehaviour
{
	public UIManager manager;
	private bool isLock = false;
	private uint lockNum = 0;
		
	private static LockUICtrl instance;
		
	public LockUICtrl ()
	{
	}
		
	public static LockUICtrl  Instance {
		get {
			return instance;
		}
	}
		
	void Awake ()
	{
		instance = this;
	}
		
	// Use this for initialization
	void Start ()
	{
		
	}
		
	// Update is called once per frame
	void Update ()
	{
		if (lockNum > 0 || isLock) {
			if (collider.enabled == false)
				collider.enabled = true;
		} else if (collider.enabled)
			collider.enabled = false;
	}
	
	public void LockUI ()
	{
		++lockNum;
        Deb.Log("lock" + lockNum);
	}
	
	public void UnlockUI ()
	{
		if (lockNum > 0)
			--lockNum;
	}
		
	/// <summary>
	/// Looks only at the counter, so it can return false while the network flag keeps the collider
	/// on.
	/// </summary>
	public bool IsLockUI ()
	{
		if (lockNum > 0) {
			return true;
		}	
		return false;
	}

	public void NetWorkLockUI () {
        isLock = true;
	}

	public void NetWorkUnLockUI () {
        isLock = false;
	}

}
