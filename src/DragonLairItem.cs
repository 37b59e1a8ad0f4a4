/*
 * Fills one dragon lair entry from a server info record and then counts its remaining time down
 * once a second. SetData shows the level marker, names, player count and health bar, wires up the
 * enter button and starts a repeating ShowOpeningTime call. That call formats the gap between the
 * stored end time and the manager's serverTime. When the gap reaches zero, isEnd is set, Update
 * stops the repetition and the button shows a message instead of entering.
 */
using UnityEngine;

public class DragonLairItem : MonoBehaviour {
	public GameObject dragonLairLevel1;

	public GameObject dragonLairLevel2;

	public GameObject dragonLairLevel3;

	public GameObject bloodLength;

	public TextMesh playerName;

	public TextMesh playerNum;

	public TextMesh bloodNum;

	public TextMesh timeLeave;

	public UIButton enterDragonLair;

	private bool isEnd = false;

	private uint serEndTime;

	private DragonLairManager manager;

	/// <summary>
	/// Only level values 1 to 3 turn on a marker; any other value leaves all three markers as they
	/// were.
	/// </summary>
	public void SetData(SDrangonLairInfo dragonLairInfo,DragonLairManager manager, int index)
	{
		this.manager = manager;
		switch (dragonLairInfo.m_unDrangonLevel) {
		case 1:
			dragonLairLevel1.SetActive(true);
			break;
		case 2:
			dragonLairLevel2.SetActive(true);
			break;
		case 3:
			dragonLairLevel3.SetActive(true);
			break;
		default:
			break;
		}
		playerName.text = dragonLairInfo.m_szPlayerName;
		playerNum.text = dragonLairInfo.m_unPeopleNum.ToString();
		bloodNum.text = dragonLairInfo.m_unCurDrangonHP + "/" + dragonLairInfo.m_unDrangonHP;
		// The bar's x scale is the health fraction, so 300 of 1200 shows a quarter-length bar.
		bloodLength.transform.localScale = new Vector3((float)dragonLairInfo.m_unCurDrangonHP/(float)dragonLairInfo.m_unDrangonHP,1,1);
		serEndTime = dragonLairInfo.m_unCurTime;
		enterDragonLair.SetValueChangedDelegate (delegate(IUIObject io) {
			MusicCtrl1.Instance.PlayButtonSound();
			if(isEnd) 
			{
				GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(995), true);
			}
			else 
			{
				// The button stays disabled after a click until EnterFalse restores it, and the
				// index captured here tells the manager which entry was chosen.
				enterDragonLair.SetControlState(UIButton.CONTROL_STATE.DISABLED);
				manager.ClickEnterDragonLair(index);
			}
		});
		InvokeRepeating ("ShowOpeningTime",0,1);
	}

	public void EnterFalse()
	{
		enterDragonLair.SetControlState (UIButton.CONTROL_STATE.ACTIVE);
	}

	public void ShowOpeningTime()
	{
		timeLeave.text = (SetTime (serEndTime));
	}

	public string SetTime(uint endTime)
	{
		return  ConvertTime (endTime,manager.serverTime);
	}
	
	private string ConvertTime(uint num,uint serTime)
	{
		// The subtraction is unsigned, so once serverTime passes the end time it wraps around;
		// cast to int, that comes out negative and is clamped to zero.
		int Time = (int)(num - serTime);
		if(Time < 0)
			Time = 0;
		// Whole days are counted into the hours. For example 90061 seconds shows as 25:01:01.
		int second = Time % (3600 * 24) % 60;       //秒
		int mintues = Time % (3600 * 24) % 3600 / 60; //分
		int hour = Time / 3600;
		
		// Reaching 00:00:00 marks the entry as ended.
		if (hour == 0 && mintues == 0 && second == 0) {
			isEnd = true;
		}
		
		return hour.ToString("D2") + ":" + mintues.ToString("D2") + ":" + second.ToString("D2");
	}
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (isEnd && IsInvoking ("ShowOpeningTime")) {
			CancelInvoke("ShowOpeningTime");
		}
	}

	void OnDestroy()
	{
		if(IsInvoking ("ShowOpeningTime"))
			CancelInvoke("ShowOpeningTime");
	}
}
