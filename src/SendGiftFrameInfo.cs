using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class SendGiftFrameInfo : MWGUIPageMobile
{
    public UIButton m_btnClose;
    public UIButton m_btnSend;
    public UIButton m_btnLook;
    public TextMesh m_name;
    public UIPicture m_sendedPic;
    public TextMesh m_curr;
    public TextMesh m_next;
    public GiftFrameInfo m_giftFrameInfoPre;
    GiftFrameInfo m_giftFrameInfo;
    int m_uID;
    string m_friendName;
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
    /// Maps a relation stage to its reward item id, holding only the first stage at which each
    /// distinct item id appears.
    /// </summary>
    Dictionary<int, int> m_dic = new Dictionary<int, int>();
    /// <summary>
    /// The keys of m_dic in ascending stage order, so that an index into this list identifies a
    /// reward tier.
    /// </summary>
    List<int> m_lev = new List<int>();

    public TitleTipsDes m_titleTipsPre;
    TitleTipsDes m_titleTips;
    /// <summary>
    /// The tip object on screen at the moment, kept so that the next result message can destroy it
    /// before showing a new one.
    /// </summary>
    GameObject m_gamobjectTem;

    protected override void Awake()
    {
        base.Awake();
        m_curr.text = TextManager.Instance.GetString(14);
        m_next.text = string.Empty;
        m_text2.originalWord = string.Empty;

        // Paired with the unregister call in OnDestroy, so that a destroyed page stops receiving
        // gift results.
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_GiveGiftRelt>(CMsg_GTC_GiveGiftReltCallBack);
    }

    void CMsg_GTC_GiveGiftReltCallBack(string peerId, CMsg_GTC_GiveGiftRelt message)
    {
        // A result of 1 is success and 0 is failure; any other value changes nothing.
        if (message.m_byResult == 1)
        {
            // Destroying the earlier tip keeps at most one tip on screen.
            if (m_gamobjectTem != null)
            {
                GameObject.Destroy(m_gamobjectTem);
            }


            m_titleTips = (GameObject.Instantiate(m_titleTipsPre)) as TitleTipsDes;
            m_titleTips.transform.position = new Vector3(0, 0, 5100);
            m_titleTips.m_des.text = TextManager.Instance.GetString(539);
            m_gamobjectTem = m_titleTips.gameObject;

            // Uses the friend name given to SetData.
            m_name.text = m_friendName + TextManager.Instance.GetString(15);
            m_bGive = true;
            m_sendedPic.Hide(false);
            // Update re-enables the button next frame if the stage has a reward item.
            m_btnSend.controlIsEnabled = false;

        }
        else if (message.m_byResult == 0)
        {
            Debuger.Deb.LogWarning("GTC_GiveGiftRelt_Failed");

            if (m_gamobjectTem != null)
            {
                GameObject.Destroy(m_gamobjectTem);
            }
            m_titleTips = (GameObject.Instantiate(m_titleTipsPre)) as TitleTipsDes;
            m_titleTips.transform.position = new Vector3(0, 0, 5100);
            m_titleTips.m_des.text = TextManager.Instance.GetString(538);
            m_gamobjectTem = m_titleTips.gameObject;
        }
    }


    /// <summary>
    /// Stages 0 through 10 are read. If stages 0–2 share one item and stage 3 has another, m_dic
    /// gets {0, 3}. The loop below picks the first stored stage above the current relation. For
    /// relation 1 that gives m_which = 1 and m_nextLev = 3. If no stored stage is higher, both keep
    /// their earlier values, which start at 0.
    /// </summary>
    void SetRelationData()
    {
        for (int i = 0; i <= 10; i++)
        {
            int itemID = (int)DataManager.GetRelationStageTplt((byte)i).itemId;
            if (!m_dic.ContainsValue(itemID))
            {
                m_dic.Add(i, itemID);
                m_lev.Add(i);
            }
        }


        for (int i = 0; i < m_lev.Count; i++)
        {
            if (m_relation < m_lev[i])
            {
                m_which = i;
                m_nextLev = m_lev[i];
                break;
            }
        }
    }

    /// <summary>
    /// bGiveMe only controls whether the name label shows the received-gift text. bGived sets the
    /// initial state that Update turns into the sent marker and the button state.
    /// </summary>
    public void SetData(string name, int uID, bool bGived, bool bGiveMe, int relation)
    {
        m_uID = uID;
        m_friendName = name;
        m_bGive = bGived;
        if (bGiveMe)
        {
            m_name.text = name + TextManager.Instance.GetString(15);
        }
        else
        {
            m_name.text =string.Empty;
        }

        
        m_relation = relation;
    }

    protected override void Start()
    {
        base.Start();
        // SetRelationData has to run before SetPic, because SetPic reads m_dic, m_which and
        // m_nextLev. The m_relation both use comes from SetData.
        SetRelationData();
        SetPic();
        m_sendedPic.Hide(true);

        m_btnLook.SetValueChangedDelegate((io) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
            this.Close();
            // The gift list page is created under the same parent as this page, at a fixed local
            // offset.
            m_giftFrameInfo = (GameObject.Instantiate(m_giftFrameInfoPre)) as GiftFrameInfo;
            m_giftFrameInfo.transform.parent = this.transform.parent;
            m_giftFrameInfo.transform.localPosition = new Vector3(140f, -125f, -10f);
            m_giftFrameInfo.SetData();
        });
        m_btnSend.SetValueChangedDelegate((io) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
            CMsg_CTG_GiveGiftReq giftSend = new CMsg_CTG_GiveGiftReq();
            // Only the friend id is sent. The reply arrives asynchronously in
            // CMsg_GTC_GiveGiftReltCallBack.
            giftSend.m_unUId = (uint)m_uID;
            NetworkMaster.Instance.SendMsg(giftSend);
        });
        m_btnClose.SetValueChangedDelegate((io) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
            this.Close();
        });
    }

    void SetPic()
    {
        // A relation that is a key of m_dic starts a reward tier. Stages that repeat an earlier
        // item are not keys, so they fall to the else branch and show both pictures.
        if (m_dic.ContainsKey(m_relation))
        {
            // An item id of 0 means this tier has no reward. Only the next tier's picture is shown
            // then, and at relation 0 the first background is hidden.
            if (m_dic[m_relation] != 0)
            {
                SetCreatPre();
            }
            else
            {
                if (m_relation == 0)
                {
                    m_bg1Obj.SetActive(false);
                    m_text2.originalWord = TextManager.Instance.GetString(617);
                }
                else
                {
                    m_text2.originalWord = string.Empty;
                    m_bg1Obj.SetActive(true);
                }

				// Relation 10 is treated as the last stage, so the next-level picture and text are
				// replaced by text 530.
				if(m_relation != 10)
				{
                    // Next-tier pictures take odd indexes in m_picPre; for m_which = 1 this uses
                    // index 1.
                    m_pic2 = (Instantiate(m_picPre[((m_which - 1) * 2) + 1])) as UIPicture;

                    m_pic2.transform.parent = m_bg2;
                    m_pic2.transform.position = new Vector3(116f, -28f, 5333f);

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
    /// Builds the current-tier and next-tier pictures as a pair. For m_which = 2, pic1 uses index
    /// (2-1)*2-2 = 0 and pic2 uses index (2-1)*2+1 = 3. At relation 10, index 6 is shown alone.
    /// </summary>
    void SetCreatPre()
    {
		if(m_relation != 10)
		{
        m_pic1 = (Instantiate(m_picPre[((m_which - 1) * 2 - 1)-1])) as UIPicture;
        m_pic1.transform.parent = m_bg1;
        m_pic1.transform.position = new Vector3(-113f, -28f, 5333f);

        m_pic2 = (Instantiate(m_picPre[((m_which - 1) * 2) + 1])) as UIPicture;
        m_pic2.transform.parent = m_bg2;
        m_pic2.transform.position = new Vector3(116f, -28f, 5333f);

        m_next.text = TextManager.Instance.GetString(13, new string[] { m_nextLev.ToString() }, 1);
		}
		else
		{
            m_pic1 = (Instantiate(m_picPre[6])) as UIPicture;
            m_pic1.transform.parent = m_bg1;
            m_pic1.transform.position = new Vector3(-113f, -28f, 5333f);
			
			m_next.text = TextManager.Instance.GetString(530);
		}
    }

    protected override void Update()
    {
        base.Update();

        // This runs every frame, so the marker and button always follow m_bGive. The callback only
        // needs to set that flag.
        if (m_bGive)
        {
            m_sendedPic.Hide(false);
            m_btnSend.controlIsEnabled = false;
        }
        else
        {
            m_sendedPic.Hide(true);
            m_btnSend.controlIsEnabled = true;
        }

        // When the relation starts a tier, this check overrides the m_bGive result. The button is
        // enabled if the tier has a reward item and disabled if it does not.
        if (m_dic.ContainsKey(m_relation))
        {
            if (m_dic[m_relation] != 0)
            {
                m_btnSend.controlIsEnabled = true;
            }
            else
            {
                m_btnSend.controlIsEnabled = false;
            }
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_GiveGiftRelt>(CMsg_GTC_GiveGiftReltCallBack);
    }
}
