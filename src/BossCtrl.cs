/*
 * Drives the boss-battle panel: revive and blessing buttons, a start button, a countdown and a
 * live top-ten ranking. Button clicks send revive or battle requests, and the two registered
 * network callbacks update the panel from the server's replies. The countdown runs through
 * repeated ShowTime calls that decrement the shared BoxingDataSeting.Instance.time, while
 * StartTimeSet starts a ranking request every three seconds. OnDestroy unregisters both handlers
 * and stops the polling.
 */
using UnityEngine;
using System.Collections.Generic;

public class BossCtrl : MonoBehaviour 
{
	
	public NewGameRunTimeCtrl gameRunTimeCtrl;
	
	public UIButton blessing;
	public UIButton resurgence;
	public UIButton startGame;
	public List<TextMesh> rankings=new List<TextMesh>();
	public List<TextMesh> names=new List<TextMesh>();
	public List<TextMesh> attackNums=new List<TextMesh>();
	public TextMesh myRanking;
	public TextMesh myAttackNum;
	public TextMesh myAttackCount;
	public TextMesh myGold;
	public TextMesh timeText;
	public TextMesh addAttackNum;
	public TextMesh addedAttackNum;
	public TextMesh startTime;
	public bool isHide=true;
	
	public bool isEnd;
	
	bool isStart=true;
	/// <summary>
	/// Set when a blessing request is sent, so that a successful revive reply raises attack only
	/// for blessings and not for plain revives.
	/// </summary>
	bool isBlessing=false;
	
	// Use this for initialization
	void Start () 
	{
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_BossPlayerReviveRelt>(CMsg_GTC_BossPlayerReviveReltCallBack);
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_BossRankRelt>(CMsg_GTC_BossRankReltCallBack);
		
		blessing.SetValueChangedDelegate(BlessingClick);
		resurgence.SetValueChangedDelegate(ResurgenceClick);
		startGame.SetValueChangedDelegate(StartGameClick);
		
		blessing.gameObject.SetActive(false);
		resurgence.gameObject.SetActive(false);
		startGame.gameObject.SetActive(false);
		
		// Previews the bonus after one more blessing: with bossAttackNum at 20 the label reads
		// "+30%" followed by text 1746.
		addAttackNum.text = "+" + (BoxingDataSeting.Instance.bossAttackNum + 10).ToString() + "%"  + TextManager.Instance.GetString(1746);
		addedAttackNum.text= TextManager.Instance.GetString(1745)+BoxingDataSeting.Instance.bossAttackNum+"%";
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	

	void OnDestroy()
	{
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_BossPlayerReviveRelt>(CMsg_GTC_BossPlayerReviveReltCallBack);
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_BossRankRelt>(CMsg_GTC_BossRankReltCallBack);
		
		StopGetRankingMsg();
	}
	public void BlessingClick(IUIObject obj)
	{
		CMsg_CTG_BossPlayerReviveReq msg=new CMsg_CTG_BossPlayerReviveReq();
		msg.m_uType=1;
		
		NetworkMaster.Instance.SendMsg(msg);
		
		// Left set until the revive reply arrives; both branches of
		// CMsg_GTC_BossPlayerReviveReltCallBack clear it.
		isBlessing=true;
	}
	
	public void ResurgenceClick(IUIObject obj)
	{
		CMsg_CTG_BossPlayerReviveReq msg=new CMsg_CTG_BossPlayerReviveReq();
		msg.m_uType=2;
		
		NetworkMaster.Instance.SendMsg(msg);
	}
	
	public void StartGameClick(IUIObject obj)
	{
		gameObject.SetActive(false);
		StopGetRankingMsg();
		
		// The first accepted click handles both the opening of the fight and a possible revive;
		// every later accepted click only revives. When player1 is dead, the revive runs if there
		// is no player2 or player2 is dead too; otherwise the round is shown and the players are
		// reinitialised. The begin-battle request is sent only on that first click.
		if(isHide==true)
		{
			if(isStart==true)
			{
				isStart=false;
				
				if(gameRunTimeCtrl.combatDataManager.player1.isDeath==true)
				{
					if(gameRunTimeCtrl.combatDataManager.player2 !=null)
					{
						if(gameRunTimeCtrl.combatDataManager.player2.isDeath==true)
						{
							gameRunTimeCtrl.ResurgenceAtBoss();
						}
					}
					else
						gameRunTimeCtrl.ResurgenceAtBoss();
				}
				else
				{
					gameRunTimeCtrl.combatAnimationManager.StopShowAttack();
					gameRunTimeCtrl.ShowRound();
					
					gameRunTimeCtrl.combatDataManager.player1.Init();
					
					if(gameRunTimeCtrl.combatDataManager.player2 !=null)
					{
						gameRunTimeCtrl.combatDataManager.player2.Init();
					}
				}
				
				CMsg_CTG_BeginBossBattleReq msg=new CMsg_CTG_BeginBossBattleReq();
				NetworkMaster.Instance.SendMsg(msg);
			}
			else
			{
				gameRunTimeCtrl.ResurgenceAtBoss();
			}
			
		}
	}
	
	public void SetBeginBossTime(string time)
	{
		startTime.text=time;
	}
	
	public void ShowDeathState()
	{
		HideStartButton();
		timeText.gameObject.SetActive(true);
		blessing.gameObject.SetActive(true);
		resurgence.gameObject.SetActive(true);
	}
	
	public void StartTimeSet()
	{
		// First request goes out immediately, then every 3 seconds until StopGetRankingMsg cancels
		// it.
		InvokeRepeating("GetRankingMsg",0.0f,3.0f);
	}
	
	public void StartResurgenceTime()
	{
		Debug.Log("StartResurgenceTime");
		
		gameRunTimeCtrl.combatAnimationManager.StartShowAttack();
		
		// Cancels any running countdown first; two overlapping ShowTime repeats would decrement
		// the time twice per second.
		EndResurgenceTime();
		
		// Starts at 31 because the first tick, one second later, decrements before displaying, so
		// the label counts from 30 down to 1.
		BoxingDataSeting.Instance.time=31;
		
		InvokeRepeating("ShowTime",1.0f,1.0f);
	}
	public void ShowResurgenceTime()
	{
		Debug.Log("ShowResurgenceTime");
		
		
		
		gameRunTimeCtrl.combatAnimationManager.StartShowAttack();
		
		EndResurgenceTime();
		
		// Unlike StartResurgenceTime, the starting value is left to EndTime rather than fixed at
		// 31.
		BoxingDataSeting.Instance.EndTime();
		
		InvokeRepeating("ShowTime",1.0f,1.0f);
	}
	public void EndResurgenceTime()
	{
		if(IsInvoking("ShowTime"))
		{
			CancelInvoke("ShowTime");
		}
	}
	
	public void ShowTime()
	{
		BoxingDataSeting.Instance.time--;
		
		// At zero the countdown stops itself; the start button is offered only if EndBoss has not
		// marked the fight as over.
		if(BoxingDataSeting.Instance.time<=0)
		{
			CancelInvoke("ShowTime");
			
			if(isEnd==false)
			{
				ShowStartButton();
			}
			
			timeText.text=string.Empty;
		}
		else
		{
			timeText.text=BoxingDataSeting.Instance.time.ToString();
		}
	}
	
	public void HideTime()
	{
		timeText.gameObject.SetActive(false);
	}
	public void GetRankingMsg()
	{
		CMsg_CTG_BossRankReq msg=new CMsg_CTG_BossRankReq();
		NetworkMaster.Instance.SendMsg(msg);
	}
	
	public void StopGetRankingMsg()
	{
		if(IsInvoking("GetRankingMsg"))
		{
			CancelInvoke("GetRankingMsg");
		}
	}
	
	public void ShowStartButton()
	{
		startGame.gameObject.SetActive(true);
		
		timeText.gameObject.SetActive(false);
		
		blessing.gameObject.SetActive(false);
		resurgence.gameObject.SetActive(false);
	}
	
	public void ShowGetStartTime()
	{
		startTime.gameObject.SetActive(true);
	}
	public void HideStartButton()
	{
		startGame.gameObject.SetActive(false);
	}
	public void HideGetStartTime()
	{
		startTime.gameObject.SetActive(false);
	}
	
	public void EndBoss()
	{
		HideStartButton();
		HideGetStartTime();
		
		timeText.gameObject.SetActive(false);
		
		blessing.gameObject.SetActive(false);
		resurgence.gameObject.SetActive(false);
		
		BoxingDataSeting.Instance.time=0;
		
		// Blocks ShowTime from bringing the start button back if a countdown is still running when
		// the fight ends.
		isEnd=true;
	}
	
	
	
	public void CMsg_GTC_BossPlayerReviveReltCallBack(string peerId,CMsg_GTC_BossPlayerReviveRelt message)
	{
		// Result 1 takes the success path; any other value clears the pending blessing and opens
		// the charge prompt.
		if(message.m_uResult==1)
		{
			GlobalTextMaster.Instance.ShowText( TextManager.Instance.GetString(794), true );
			
			if(isBlessing==true)
			{
				isBlessing=false;
				// Each successful blessing adds 10 points, and the DPS factor receives it as a
				// fraction, so 30 becomes 0.3.
				BoxingDataSeting.Instance.bossAttackNum+=10;
				addedAttackNum.text= TextManager.Instance.GetString(1745)+BoxingDataSeting.Instance.bossAttackNum+"%";
				gameRunTimeCtrl.combatDataManager.Boss_SetPlayerDPS(BoxingDataSeting.Instance.bossAttackNum/100.0f);
			}
			
			// Time is set to 1 before EndTime and the start button is shown at once, so the player
			// does not wait for the countdown.
			BoxingDataSeting.Instance.time=1;
			BoxingDataSeting.Instance.EndTime();
			ShowStartButton();
		}
		else
		{
			Debug.Log("复活失败");
			isBlessing=false;
			NetworkShowCtrl.instance.ShowCharge();
		}
	}
	
	
	public void CMsg_GTC_BossRankReltCallBack(string peerId,CMsg_GTC_BossRankRelt message)
	{
		myRanking.text=message.m_sPlayerSelf.m_unRankNum.ToString();
		myAttackCount.text=message.m_sPlayerSelf.m_unAttackCount.ToString();
		myAttackNum.text=message.m_sPlayerSelf.m_unAttackNum.ToString();
		myGold.text=message.m_sPlayerSelf.m_unGetGold.ToString();
		// The panel has ten fixed rows, so each list must hold at least ten entries; rows at or
		// above m_ubCount are hidden, and rank entries are read only below that count.
		for(int i=0;i<10;i++)
		{
			if(i<message.m_ubCount)
			{
				rankings[i].gameObject.SetActive(true);
				names[i].renderer.enabled=true;
				names[i].text=message.m_SBossRankInfos[i].m_szPlayerName;
				attackNums[i].renderer.enabled=true;
				attackNums[i].text=message.m_SBossRankInfos[i].m_unAttackNum.ToString();
			}
			else
			{
				attackNums[i].renderer.enabled=false;
				rankings[i].gameObject.SetActive(false);
				names[i].renderer.enabled=false;
			}
		}
	}
}
