using UnityEngine;

/// <summary>
/// Dialog offered by a coliseum row when no challenges remain: shows the player's challenge token
/// count, uses one token for more challenges, or opens the shop for the token item.
/// </summary>
public class CountAddChallenge : MWGUIPageMobile
{
	public UIButton m_btnClose;
	public UIButton m_btnUse;
	public UIButton m_btnBuy;
	public TextMesh m_count;
	/// <summary>
	/// Item template of the challenge token, set on the prefab.
	/// </summary>
	public uint tokenItemID;
	public string planePath;
	public string shopBuyName;
	public Transform shopBuyPos;

	protected override void Awake()
	{
		base.Awake();
		NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_UseColiseumTokenRelt>(CMsg_GTC_UseColiseumTokenReltCallBack));
	}

	protected override void OnDestroy()
	{
		NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_UseColiseumTokenRelt>(CMsg_GTC_UseColiseumTokenReltCallBack));
		base.OnDestroy();
	}

	protected override void Start()
	{
		base.Start();
		m_btnUse.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();
			NetworkMaster.Instance.SendMsg(new CMsg_CTG_UseColiseumTokenReq());
		});
		m_btnBuy.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();
			GameObject go = Object.Instantiate(Resources.Load(planePath + shopBuyName), shopBuyPos.position, Quaternion.identity) as GameObject;
			go.transform.parent = transform;
			ItemTemplate item = DataManager.GetItemTplt(tokenItemID);
			go.GetComponent<ShopBuy>().SetData((int)tokenItemID, (int)item.Price, TextManager.Instance.GetString((int)item.ItemName), TextManager.Instance.GetString((int)item.ItemDecribe), 2);
		});
		m_btnClose.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();
			Close();
		});
	}

	protected override void Update()
	{
		base.Update();
		m_count.text = PlayerDataCtrl.Instance.m_unChallengeTokenCount.ToString();
		m_btnUse.controlIsEnabled = PlayerDataCtrl.Instance.m_unChallengeTokenCount > 0;
	}

	/// <summary>
	/// Result 1 closes the dialog with a prompt; the new counts come by ChangeRoleData.
	/// </summary>
	private void CMsg_GTC_UseColiseumTokenReltCallBack(string peerId, CMsg_GTC_UseColiseumTokenRelt message)
	{
		if (message.m_uResult == 1)
		{
			MelreriaTools.ShowPw(534);
			Close();
		}
	}
}
