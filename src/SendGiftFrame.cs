/*
 * Shows the gift box for one friend. SetData stores the friend's ID, relation and gift state and
 * sets the send button and labels; Start then builds the relation-stage table, draws the current
 * and next stage pictures and binds the buttons. Send posts a give-gift request, and the result
 * arrives in a handler registered in Awake and removed in OnDestroy; on success the handler marks
 * the gift as sent, has the listItem_Friend recount and requests the friend list again.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class SendGiftFrame : MWGUIPageMobile
{
    public UIButton m_btnClose;
    public UIButton m_btnSend;
    public UIButton m_btnLook;
    public TextMesh m_name;
    public UIPicture m_sendedPic;
    public TextMesh m_curr;
    public TextMesh m_next;
    public GiftFrame m_giftFramePre;
    GiftFrame m_giftFrame;
    int m_uID;
    int m_relation;
    UIPicture m_pic1;
    UIPicture m_pic2;
    int m_nextLev;
    int m_which;

    public Transform m_bg1;
    public Transform m_bg2;

    bool m_bGive;
	
	public GameObject m_bg1Obj;

    public UIPicture[] m_picPre = new UIPicture[8];

    public TextChangeLine m_text2;

    /// <summary>
    /// m_dic maps each relation stage that starts a new stage item to that item ID; m_lev lists
    /// those stages in ascending order.
    /// </summary>
    Dictionary<int, int> m_dic = new Dictionary<int, int>();
    List<int> m_lev = new List<int>();

    public TitleTipsDes m_titleTipsPre;
    TitleTipsDes m_titleTips;
    GameObject m_gamobjectTem;

    public GameObject giftPic;
    public GameObject retuGiftPic;
    /// <summary>
    /// Set by SetData and used by the success callback, so SetData has to run before a gift result
    /// arrives.
    /// </summary>
    listItem_Friend itemFriendMgr;

    protected override void Awake()
    {
        base.Awake();
        m_curr.text = TextManager.Instance.GetString(14);
        m_next.text = string.Empty;
        m_text2.originalWord = string.Empty;

        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_GiveGiftRelt>(CMsg_GTC_GiveGiftReltCallBack);
    }

    /// <summary>
    /// Destroys the previous tip before showing a new one at a fixed world position, so this box
    /// has at most one tip at a time.
    /// </summary>
    void SetTitle(int excelPos)
    {
        if (m_gamobjectTem != null)
        {
            GameObject.Destroy(m_gamobjectTem);
        }

        m_titleTips = (GameObject.Instantiate(m_titleTipsPre)) as TitleTipsDes;
        m_titleTips.transform.position = new Vector3(0, 0, 5100);
        m_titleTips.m_des.text = TextManager.Instance.GetString(excelPos);
        m_gamobjectTem = m_titleTips.gameObject;
    }

    void CMsg_GTC_GiveGiftReltCallBack(string peerId, CMsg_GTC_GiveGiftRelt message)
    {
        // Result 1 is success and 0 is failure; any other value leaves the box unchanged.
        if (message.m_byResult == 1)
        {
			itemFriendMgr.CalcGiveAngleSign();
			itemFriendMgr.CalcGetGiftBag();

            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(976), true);

            m_curr.gameObject.SetActive(false);
            m_sendedPic.gameObject.SetActive(true);
            m_btnSend.controlIsEnabled = false;

			
			CMsg_CTG_FriendListReq msgFriendList = new CMsg_CTG_FriendListReq();
			NetworkManager.GetInstanceGS().SendMsg(msgFriendList, true);
        }
        else if (message.m_byResult == 0)
        {
            Debuger.Deb.LogWarning("GTC_GiveGiftRelt_Failed");

            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(538), true);
        }
    }


    void SetRelationData()
    {
        // Walks stages 0 to 10 and keeps only the first stage of each distinct item ID; for
        // example, if stages 0 to 2 share one item and stage 3 has another, m_dic gets keys 0 and
        // 3 and m_lev becomes [0, 3].
        for (int i = 0; i <= 10; i++)
        {
            int itemID = (int)DataManager.GetRelationStageTplt((byte)i).itemId;
            if (!m_dic.ContainsValue(itemID))
            {
                m_dic.Add(i, itemID);
				m_lev.Add(i);
            }
        }


		// Picks the first kept stage above the current relation: with m_lev [0, 3, 6] and
		// m_relation 4, m_which is 2 and m_nextLev is 6. If no stage is higher, both stay 0.
		for(int i=0; i<m_lev.Count;i++)
		{
			if(m_relation< m_lev[i])
			{
				m_which = i;
				m_nextLev = m_lev[i];
                break;
			}
		}
    }

    /// <summary>
    /// Start reads the m_relation stored here, so this needs to run before Start. A relation of 0
    /// or less keeps send disabled; otherwise bGived chooses between the sent marker with send
    /// disabled and an enabled button.
    /// </summary>
    public void SetData(string name, int uID, bool bGived,bool bGiveMe, int relation, listItem_Friend friendMgr)
    {
		itemFriendMgr = friendMgr;
        m_uID = uID;
        m_sendedPic.gameObject.SetActive(true);
        m_bGive = bGived;
        if (relation > 0)
        {
            m_btnSend.controlIsEnabled = true;

            if (bGived)
            {
                m_sendedPic.gameObject.SetActive(true);
                m_btnSend.controlIsEnabled = false;
                m_curr.text = string.Empty;
            }
            else
            {
                m_sendedPic.gameObject.SetActive(false);
                m_btnSend.controlIsEnabled = true;
                m_curr.text = TextManager.Instance.GetString(14);
            }
        }
        else
        {
            m_btnSend.controlIsEnabled = false;
        }

        // When the friend has given a gift, the return-gift picture and the name with text 15
        // appended replace the plain gift picture.
        if (bGiveMe)
        {
            giftPic.SetActive(false);
            retuGiftPic.SetActive(true);
            m_name.text = name + TextManager.Instance.GetString(15);
        }

        else
        {
            giftPic.SetActive(true);
            retuGiftPic.SetActive(false);
            m_name.text = string.Empty;
        }
        
        m_relation = relation;
    }

    protected override void Start()
    {
        base.Start();
        SetRelationData();
        SetPic();

        m_btnLook.SetValueChangedDelegate((io) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();

            this.gameObject.GetComponent<ShowBoxActions>().CloseBox(this.gameObject);

            m_giftFrame = (GameObject.Instantiate(m_giftFramePre)) as GiftFrame;

            m_giftFrame.transform.parent = this.transform.parent;
            m_giftFrame.transform.localPosition = new Vector3(25f, 110f, -1050f);
            m_giftFrame.SetData();
        });
        // Only sends the request; all UI changes happen in the result callback.
        m_btnSend.SetValueChangedDelegate((io) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
            CMsg_CTG_GiveGiftReq giftSend = new CMsg_CTG_GiveGiftReq();
            giftSend.m_unUId = (uint)m_uID;
            NetworkMaster.Instance.SendMsg(giftSend);
        });
        m_btnClose.SetValueChangedDelegate((io) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
            this.gameObject.GetComponent<ShowBoxActions>().CloseBox(this.gameObject);
        });
    }

    /// <summary>
    /// A relation that is a key of m_dic with item ID 0 gets only the next-stage picture plus stage
    /// text, and relation 0 also hides the current-stage background and shows text 617; every other
    /// relation gets both pictures from SetCreatPre.
    /// </summary>
    void SetPic()
    {
        if(m_dic.ContainsKey(m_relation))
        {
            if (m_dic[m_relation] != 0)
            {
                SetCreatPre();
            }
            else
            {
				if(m_relation == 0)
				{
					m_bg1Obj.SetActive(false);
				    m_text2.originalWord = TextManager.Instance.GetString(617);
				}
				else
				{
					m_text2.originalWord = string.Empty;
					m_bg1Obj.SetActive(true);
				}
                
                // Stage 10 is the last stage, so only text 530 is shown instead of a next-stage
                // picture.
                if (m_relation != 10)
				{
                    m_pic2 = (Instantiate(m_picPre[((m_which - 1) * 2) + 1])) as UIPicture;
                    m_pic2.transform.parent = m_bg2;
                    m_pic2.transform.localPosition = Vector3.zero;
                    m_pic2.transform.localScale = Vector3.one;


				    m_curr.text =string.Empty;
                    m_next.text = TextManager.Instance.GetString(13, new string[] { m_nextLev.ToString() }, 1);
                }
                else
                {
                    m_next.text = TextManager.Instance.GetString(530); 
                }
            }
        }
        else
        {
            SetCreatPre();
        }
    }

    /// <summary>
    /// Prefabs come in pairs chosen by m_which: the current picture uses index 2*(m_which-1)-2 and
    /// the next one 2*(m_which-1)+1, so m_which 3 gives indices 2 and 5. Relation 10 uses prefab 6
    /// alone.
    /// </summary>
    void SetCreatPre()
    {
        if (m_relation != 10)
        {
            m_pic1 = (Instantiate(m_picPre[((m_which - 1) * 2 - 1)-1])) as UIPicture;
            m_pic1.transform.parent = m_bg1;
            m_pic1.transform.localPosition = Vector3.zero;
            m_pic1.transform.localScale = Vector3.one;

            m_pic2 = (Instantiate(m_picPre[((m_which - 1) * 2) + 1])) as UIPicture;
            m_pic2.transform.parent = m_bg2;
            m_pic2.transform.localPosition = Vector3.zero;
            m_pic2.transform.localScale = Vector3.one;

            m_next.text = TextManager.Instance.GetString(13, new string[] { m_nextLev.ToString() }, 1);
        }
        else
        {
            m_pic1 = (Instantiate(m_picPre[6])) as UIPicture;
            m_pic1.transform.parent = m_bg1;
            m_pic1.transform.localPosition = Vector3.zero;
            m_pic1.transform.localScale = Vector3.one;

            m_next.text = TextManager.Instance.GetString(530);
        }
    }

    protected override void Update()
    {
        base.Update();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_GiveGiftRelt>(CMsg_GTC_GiveGiftReltCallBack);
    }
}
