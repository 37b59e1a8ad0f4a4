/*
 * Shows a popup for item template 5001 with its name, its description and the player's current
 * count. The player can either use one item through the server or open a shop window to buy more.
 * Awake registers the use-result handler and OnDestroy removes it. Start fills in the text and
 * wires the three buttons. Update keeps the count and the use button's enabled state in step with
 * player data every frame, and a successful use reply closes the page and spawns one tip object.
 */
using System;
using UnityEngine;

public class CountAdd : MWGUIPageMobile
{
	[SerializeField, HideInInspector]
	public UIButton m_btnClose;

	[SerializeField, HideInInspector]
	public UIButton m_btnUse;

	[SerializeField, HideInInspector]
	public UIButton m_btnBuy;

	[SerializeField, HideInInspector]
	public TextMesh m_name;

	[SerializeField, HideInInspector]
	public TextChangeLine m_des;

	[SerializeField, HideInInspector]
	public TextMesh m_des2;

	[SerializeField, HideInInspector]
	public TextMesh m_count;

	[SerializeField, HideInInspector]
	public TitleTipsDes m_titleTipsPre;

	private TitleTipsDes m_titleTips;

	private GameObject m_gamobjectTem;

	[SerializeField, HideInInspector]
	public string planePath;

	[SerializeField, HideInInspector]
	public string shopBuyName;

	[SerializeField, HideInInspector]
	public Transform shopBuyPos;

	private ShopBuy m_shopBuy;

	protected override void Awake()
	{
		base.Awake();
		// Cleared here so no stale text shows before the first Update writes the count.
		this.m_count.text = string.Empty;
		NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_UsePlunderTokenRelt>(this.CMsg_GTC_UsePlunderTokenReltCallBack));
	}

	private void OnDestroy()
	{
		// A new delegate built from the same method and instance is equal, by delegate rules, to
		// the one registered in Awake.
		NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_UsePlunderTokenRelt>(this.CMsg_GTC_UsePlunderTokenReltCallBack));
	}

	private void CMsg_GTC_UsePlunderTokenReltCallBack(string peerId, CMsg_GTC_UsePlunderTokenRelt message)
	{
		// Only results 1 and 0 are handled; any other value is ignored.
		if (message.m_uResult == 1u)
		{
			this.Close();
			// Destroying the previous tip first means this page holds at most one tip object at a
			// time.
			if (this.m_gamobjectTem != null)
			{
				UnityEngine.Object.Destroy(this.m_gamobjectTem);
			}
			this.m_titleTips = (UnityEngine.Object.Instantiate(this.m_titleTipsPre) as TitleTipsDes);
			this.m_titleTips.transform.position = new Vector3(0f, 0f, 5100f);
			this.m_titleTips.m_des.text = TextManager.Instance.GetString(534);
			this.m_gamobjectTem = this.m_titleTips.gameObject;
		}
		else if (message.m_uResult == 0u)
		{
			Debuger.Deb.LogWarning("Plunder: GTC_UsePlunderTokenRelt_Failed");
		}
	}

	private void SetData()
	{
		this.m_name.text = TextManager.Instance.GetString((int)DataManager.GetItemTplt(5001u).ItemName);
		this.m_des.originalWord = TextManager.Instance.GetString((int)DataManager.GetItemTplt(5001u).ItemDecribe);
		this.m_des.isChangeLine = true;
		string[] strArrays = new string[2];
		strArrays[0] = "1";
		strArrays[1] = TextManager.Instance.GetString(85);
		this.m_des2.text = TextManager.Instance.GetString(26, strArrays, 2);
	}

	protected override void Start()
	{
		base.Start();
		// Starts disabled; from the next frame Update enables it whenever the token count is above
		// zero.
		this.m_btnUse.controlIsEnabled = false;
		this.SetData();
		this.m_btnUse.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();
			CMsg_CTG_UsePlunderTokenReq message = new CMsg_CTG_UsePlunderTokenReq();
			NetworkMaster.Instance.SendMsg(message);
		});
		this.m_btnBuy.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();
			// Each click loads and instantiates a fresh shop window parented under this page;
			// m_shopBuy keeps only the latest one.
			UnityEngine.Object @object = Resources.Load(this.planePath + this.shopBuyName);
			GameObject gameObject = UnityEngine.Object.Instantiate(@object, this.shopBuyPos.position, Quaternion.identity) as GameObject;
			this.m_shopBuy = gameObject.GetComponent<ShopBuy>();
			this.m_shopBuy.transform.parent = base.transform;
			ItemTemplate itemTplt = DataManager.GetItemTplt(5001u);
			this.m_shopBuy.SetData(5001, (int)itemTplt.Price, TextManager.Instance.GetString((int)itemTplt.ItemName), TextManager.Instance.GetString((int)itemTplt.ItemDecribe), 2);
		});
		this.m_btnClose.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();
			this.Close();
		});
	}

	protected override void Update()
	{
		base.Update();
		this.m_count.text = PlayerDataCtrl.Instance.m_unWarTokenCount.ToString();
		if (PlayerDataCtrl.Instance.m_unWarTokenCount > 0)
		{
			this.m_btnUse.controlIsEnabled = true;
		}
		else
		{
			this.m_btnUse.controlIsEnabled = false;
		}
	}
}
