/*
 * Drives a trial panel. Start registers two network replies, wires the buttons and requests the
 * ranking; that reply fills the counters, the top-ten list and the stored previous circle. The
 * start button sends an entry request, and a result of 1 swaps this panel for refineTwoCtrl
 * showing the stored circle. OnDestroy removes the two reply handlers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RefineCtrl : MonoBehaviour 
{
	public List<TextMesh> rankings = new List<TextMesh>();
	public List<TextMesh> names = new List<TextMesh>();
	public List<TextMesh> levels = new List<TextMesh>();

	public UIButton quit;
	public UIButton startRefine;

	public TextMesh usedNum;
	public TextMesh haveNum;
	public TextMesh challengeNum;

	public bool isCanAward = false;
	public RefineTwoCtrl refineTwoCtrl;

	private int oldLevelsNum = 0;

	void Start () 
	{
		NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_TryRankRelt>(CMsg_GTC_TryRankReltCallBack));
		NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_TryPlayerRelt>(CMsg_GTC_TryPlayerReltCallBack));

		#region 按钮事件

		quit.SetValueChangedDelegate(QuitClick);
		startRefine.SetValueChangedDelegate(StartRefineClick);

		#endregion

		CMsg_CTG_TryRankReq ctr = new CMsg_CTG_TryRankReq();
		NetworkMaster.Instance.SendMsg(ctr);
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	void OnDestroy()
	{
		NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_TryRankRelt>(CMsg_GTC_TryRankReltCallBack));
		NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_TryPlayerRelt>(CMsg_GTC_TryPlayerReltCallBack));
	}
	
	/// <summary>
	/// 退出点击
	/// </summary>
	/// <param name="obj">Object.</param>
	public void QuitClick(IUIObject obj)
	{
	    // Clears the plane flag on the parent's LevelsCtrl before hiding, so the parent must carry
	    // that component.
	    transform.parent.gameObject.GetComponent<LevelsCtrl>().maps.isShowPlane = false;
        MusicCtrl1.Instance.PlayButtonSound();
		gameObject.SetActive(false);
	}

	/// <summary>
	/// 开始修炼
	/// </summary>
	/// <param name="obj">Object.</param>
	public void StartRefineClick(IUIObject obj)
	{
	    // Disables the button for one second and resets both refine bonuses before the entry
	    // request is sent.
	    StartCoroutine("SafeRefineClick");
		// Moves the tutorial on only when it is waiting at the plane choice step.
		if (GuiderManager.Instance.level20TrialGuider == GuiderManager.Level20TrialGuider.choosePlane) 
		{
			GuiderManager.Instance.NextGuider();		
		}
		BoxingDataSeting.Instance.addDPSRefine = 0;
		BoxingDataSeting.Instance.addHPRefine = 0;
	    MusicCtrl1.Instance.PlayButtonSound ();
		CMsg_CTG_TryPlayerReq ctr = new CMsg_CTG_TryPlayerReq();
		NetworkMaster.Instance.SendMsg(ctr);
	}

	IEnumerator SafeRefineClick()
	{
	    startRefine.SetControlState(UIButton.CONTROL_STATE.DISABLED);
	    yield return new WaitForSeconds(1f);
        startRefine.SetControlState(UIButton.CONTROL_STATE.NORMAL);
	}

	#region 网络回调

	/// <summary>
	/// 进入战斗的回调
	/// </summary>
	/// <param name="peerId">Peer identifier.</param>
	/// <param name="message">Message.</param>
	public void CMsg_GTC_TryPlayerReltCallBack(string peerId, CMsg_GTC_TryPlayerRelt message)
	{
		// Any result other than 1 leaves the panel as it is.
		if (message.m_uResult == 1)
		{
			gameObject.SetActive(false);
			refineTwoCtrl.gameObject.SetActive(true);
			// oldLevelsNum comes from the latest ranking reply, so it is 0 if none has arrived
			// yet.
			refineTwoCtrl.levelNum.text = oldLevelsNum.ToString();
		}
		else
		{
			
		}
	}

	/// <summary>
	/// 排行榜数据的回调
	/// </summary>
	/// <param name="peerId">Peer identifier.</param>
	/// <param name="message">Message.</param>
	public void CMsg_GTC_TryRankReltCallBack(string peerId, CMsg_GTC_TryRankRelt message)
	{
		// Award state 1 allows an award; any other value clears it.
		if (message.m_unAwardState == 1)
		{
			isCanAward = true;
		}
		else
		{
			isCanAward = false;
		}
		usedNum.text = message.m_unTryNum.ToString();
		// m_unTryNum is the day's tries left; the tries made are Parameter92 minus those, e.g. 5
		// minus 3 gives 2.
		haveNum.text = (PlayerDataCtrl.Instance.parameterTemplate.Parameter92 - message.m_unTryNum).ToString();
		// The button is disabled when no tries are left.
		if (message.m_unTryNum <= 0) 
		{
		    startRefine.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}
		else
		{
            startRefine.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		}
		challengeNum.text = message.m_unCurCircle.ToString();
		oldLevelsNum = (int)message.m_unOldCircle;

		// Ten rows are always handled, so each list needs at least ten entries. With m_ubCount 3,
		// rows 0 to 2 show a name and an attack count and rows 3 to 9 are hidden. Ranking texts
		// are only shown or hidden, never rewritten.
		for(int i = 0 ; i < 10; i ++) 
		{
			if(i < message.m_ubCount) 
			{
				rankings[i].renderer.enabled=true;
				names[i].renderer.enabled=true;
				levels[i].renderer.enabled = true;
				names[i].text = message.m_STryBattleRankInfos[i].m_szPlayerName;
				levels[i].text = message.m_STryBattleRankInfos[i].m_unAttackNum.ToString();
			}
			else 
			{
				rankings[i].renderer.enabled=false;
				names[i].renderer.enabled=false;
				levels[i].renderer.enabled = false;
			}
		}
	}

	#endregion
}
