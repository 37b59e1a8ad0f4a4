/*
 * Shows the end-of-run summary. Start requests the award data and reports the run as result 0 with
 * its gathered and spent gold. The award-data reply then fills in today's, the current and the
 * best circle, plus the gold gained.
 */
using UnityEngine;

public class RefineEndCtrl : MonoBehaviour {

	public NewGameRunTimeCtrl gameRunTimeCtrl;
	public TextMesh todayBest;
	public TextMesh currentBest;
	public TextMesh overBest;
	public TextMesh gold;
	public GameObject goldIco;
	public GameObject expIco;
	public UIButton quit;
	public UIButton quit2;
	// Use this for initialization
	void Start () {
		NetworkHandlerRegistry.Instance.RegistHandler(
                new NetworkHandlerRegistry.Handler<
                CMsg_GTC_TryAwardDataRelt>(CMsg_GTC_TryAwardDataReltCallBack));
		CMsg_CTG_TryAwardDataReq req = new CMsg_CTG_TryAwardDataReq();
		NetworkMaster.Instance.SendMsg(req);
		
		CMsg_CTG_TryBattleResultReq req2 = new CMsg_CTG_TryBattleResultReq();
		req2.m_uResult = 0;
		req2.m_unGetGold = (uint)(gameRunTimeCtrl.goldCtrl.totalGetBoxGold + gameRunTimeCtrl.goldCtrl.totalPlayerHitEnemyGold);
		req2.m_unUsedGold = (uint)gameRunTimeCtrl.goldCtrl.totalUseGold;
		NetworkMaster.Instance.SendMsg(req2);
		quit.SetValueChangedDelegate(QuitClick);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnDestroy()
	{
		NetworkHandlerRegistry.Instance.UnregistHandler(
                new NetworkHandlerRegistry.Handler<
                CMsg_GTC_TryAwardDataRelt>(CMsg_GTC_TryAwardDataReltCallBack));
	}
	/// <summary>
	/// Returns to the levels state, clears the shared data and sets flagRefine on it.
	/// </summary>
	public void QuitClick(IUIObject obj)
	{
		GameMaster.Instance.GetFSM().ChangeState(Game_LevelsState.Instance());
		BoxingDataSeting.Instance.ClearData();
		BoxingDataSeting.Instance.flagRefine = true;
	}
	
	public void CMsg_GTC_TryAwardDataReltCallBack(string peerId, CMsg_GTC_TryAwardDataRelt message)
	{
		todayBest.text = message.m_unTodayCircle.ToString();
		currentBest.text = message.m_unCurCircle.ToString();
		overBest.text = message.m_unBestCirle.ToString();
		gold.text = message.m_unGetGold.ToString();
		// Players at level 60 or above see the gold icon beside the amount; others see the
		// experience icon.
		if (PlayerDataCtrl.Instance.m_unLevel >= 60)
		{
			goldIco.SetActive(true);
			expIco.SetActive(false);
		}
		else
		{
			goldIco.SetActive(false);
			expIco.SetActive(true);
		}
	}
}
