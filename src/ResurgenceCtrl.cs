/*
 * Shows a revive prompt and drives the server round trip for reviving. Each frame the panel shows
 * how many of item 9001 the player holds. The use button sends one revive request of type 1. The
 * reply handler is registered in Start and removed in OnDestroy. A result of 1 revives the run and
 * its ball, 2 opens the charge screen, and any other value loses the run.
 */
using UnityEngine;

public class ResurgenceCtrl : MonoBehaviour 
{
	public NewGameRunTimeCtrl gameRunTimeCtrl;
	public UIButton use;
	public UIButton quit;
	public TextMesh num;
	public TextMesh texts;
	
	//设置延时重复发送消息
	private bool canClick = true;

	// Use this for initialization
	void Start () {
		texts.text = TextManager.Instance.GetString(563);
		use.SetValueChangedDelegate(UseClick);
		quit.SetValueChangedDelegate(QuitClick);
       
        //注册消息监听
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_PlayerReviveRelt>(CMsg_GTC_PlayerReviveReltCallBack);
		num.text = PlayerDataCtrl.Instance.GetItemCountByID(9001).ToString();
    }

    // Update is called once per frame
	void Update () {
		num.text = PlayerDataCtrl.Instance.GetItemCountByID(9001).ToString();
    }
	
	void OnDestroy()
	{
        //注销消息监听
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_PlayerReviveRelt>(CMsg_GTC_PlayerReviveReltCallBack);
    }

    //可点击
	public void ReStart()
	{
		canClick = true;
	}

	public void UseClick(IUIObject obj)
	{
		// canClick stops repeated requests while one is pending; only ReStart sets it back, and a
		// reply does not.
		if(canClick)
		{
			canClick = false;
			CMsg_CTG_PlayerReviveReq message = new CMsg_CTG_PlayerReviveReq ();
			message.m_uType = 1;
			NetworkMaster.Instance.SendMsg (message);
		}
	}

	public void QuitClick(IUIObject obj)
	{
		this.gameObject.SetActive(false);
		gameRunTimeCtrl.Lose();
	}

	public void CMsg_GTC_PlayerReviveReltCallBack(string peerId,CMsg_GTC_PlayerReviveRelt message)
	{
		if (message.m_uResult == 1) {
			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(794), true);
			gameRunTimeCtrl.Resurgence ();
            gameRunTimeCtrl.ballManager.ReStartBall();
			// Reviving also counts one step of progress when the active random task is number 3.
			if (BoxingDataSeting.Instance.isTriggerRandomTask && BoxingDataSeting.Instance.currentRandomTaskID == 3)
			{
				//随机任务:看广告复活
                gameRunTimeCtrl.randomTaskMgr.CalcCurrentRandomTaskProgress(1);
			}
        } 
		else if(message.m_uResult == 2)
		{
			NetworkShowCtrl.instance.ShowCharge ();
        }
		else
		{
            gameRunTimeCtrl.Lose();
		}
		// The panel hides itself after every reply, whatever the result, so the next revive needs
		// it shown again.
		this.gameObject.SetActive (false);
	}
}
