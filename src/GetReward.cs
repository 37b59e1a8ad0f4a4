/*
 * A mobile UI page for opening one of four gift boxes, selected by the ids 500 to 503 held in
 * m_curGift, and revealing what each roll won. For the current box it loads ten reward slots from
 * a roll-award template into per-box lists and dictionaries, then shows them in m_ItemIcon. The
 * open buttons send a roll request, and the server reply, handled in CMsg_GTC_RollAwardCallBack,
 * sets a flag and a start time. Update then runs a timed highlight that races around the ten
 * slots, slows and stops on the slot the server chose. Finish or FinishBatch then re-enables the
 * controls, and for a single roll Finish shows the won item. SetData must run before Start so that
 * Start loads the right box; Update re-applies the radio, picture and button state on every frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class GetReward : MWGUIPageMobile
{
    /// <summary>
    /// Number of reward slots per box; the ring animations wrap an index from 9 back to 0, which
    /// matches this value.
    /// </summary>
    private const int MAXSLOTCOUNT = 10;

    public UIButton m_btnReturn;
    public UIButton m_btnAll;
    public UIButton m_btnOpen;

    private UIPicture m_selicon;
    public TextMesh m_selCount;
    public UIPicture m_visHead;               //物品icon
    public UIRadioBtn m_gift1;
    public UIRadioBtn m_gift2;
    public UIRadioBtn m_gift3;
    public UIRadioBtn m_gift4;

    public UIPicture m_picGift1;
    public UIPicture m_picGift2;
    public UIPicture m_picGift3;
    public UIPicture m_picGift4;

    public TextMesh m_giftCount1;
    public TextMesh m_giftCount2;
    public TextMesh m_giftCount3;
    public TextMesh m_giftCount4;

    private int m_curGift;
  
    /// <summary>
    /// One icon per slot; slot numbers from the server are 1-based, so slot n is m_ItemIcon[n - 1].
    /// </summary>
    public GetRewardItemIcon[] m_ItemIcon = new GetRewardItemIcon[MAXSLOTCOUNT];

    /// <summary>
    /// Single-roll animation state: the running flag, the start time, and tick accumulators for the
    /// fast phase and the slow phase.
    /// </summary>
    private bool m_bRecordTime = false;
    private float m_time = 0;
    private float m_deltaTime = 0;
    private float m_deltaTimeGo = 0;
    private float SPACETIME = 0.1f;
    private float SPACETIME2 = 0.3f;
    /// <summary>
    /// The fast phase runs for 2 seconds at one step per 0.1 s, about twenty steps or twice around
    /// the ring. The slow phase then runs for 3 seconds at one step per 0.3 s, about ten ticks,
    /// which is enough to reach any target because at most nine steps are needed.
    /// </summary>
    private float MAXPLAYANMITIME = 2;          //动画时间
    private float MAXGOANMITIME = 3; 

    /// <summary>
    /// 0-based slot currently lit by PlayAnim; m_lastSel is the 1-based slot the single roll won.
    /// </summary>
    private int m_index = 0;                         //闪烁的第几个物品
    private int m_lastSel = 1;                       //最后选中的图标
    private int m_batchCount = 0;                    //批量统计

    /// <summary>
    /// Keyed by the template's GiftID and cleared before each load, so each dictionary holds one
    /// entry whose lists are the same objects as the matching m_lstItem/m_lstCount.
    /// </summary>
    private Dictionary<int, List<int>> m_dicItem1 = new Dictionary<int, List<int>>();
    private Dictionary<int, List<int>> m_dicCount1 = new Dictionary<int, List<int>>();
    private Dictionary<int, List<int>> m_dicItem2 = new Dictionary<int, List<int>>();
    private Dictionary<int, List<int>> m_dicCount2 = new Dictionary<int, List<int>>();
    private Dictionary<int, List<int>> m_dicItem3 = new Dictionary<int, List<int>>();
    private Dictionary<int, List<int>> m_dicCount3 = new Dictionary<int, List<int>>();
    private Dictionary<int, List<int>> m_dicItem4 = new Dictionary<int, List<int>>();
    private Dictionary<int, List<int>> m_dicCount4 = new Dictionary<int, List<int>>();


    /// <summary>
    /// Per-box item ids and counts in slot order, ten entries each once SeIcontData has run for
    /// that box.
    /// </summary>
    private List<int> m_lstCount1 = new List<int>();
    private List<int> m_lstCount2 = new List<int>();
    private List<int> m_lstCount3 = new List<int>();
    private List<int> m_lstCount4 = new List<int>();
    private List<int> m_lstItem1 = new List<int>();
    private List<int> m_lstItem2 = new List<int>();
    private List<int> m_lstItem3 = new List<int>();
    private List<int> m_lstItem4 = new List<int>();

    //批量
    private bool m_bStartBatch;
    /// <summary>
    /// Batch animation state, mirroring the single-roll fields but stepping every BATCHSPACETIME
    /// (0.05 s) in both phases.
    /// </summary>
    private int m_batchIndex;
    private int m_batchLastSel;
    private float BATCHSPACETIME = 0.05f;
    private float m_batchDeltaTime;
    private float m_batchTime;
    private float m_batchTimeGo;

    /// <summary>
    /// 1-based position in m_lstBatch of the next result Update reveals; it wraps back to 1 after
    /// the last one.
    /// </summary>
    private int m_curSelBatchVis = 1;

    private GameObject m_selObj = null;

    /// <summary>
    /// 1-based slot numbers from the batch reply, in the order the server sent them.
    /// </summary>
    private List<byte> m_lstBatch = new List<byte>();

    public GameObject m_effPre;
    private GameObject m_eff;

    public TextMesh m_desGetReward;
    public GameObject m_desPos;

    public TextMesh m_titleText;

    /// <summary>
    /// The icon of the slot the latest roll landed on; InitOldItemIcon, ReductionReset and
    /// AllIconReset treat it differently from the other slots.
    /// </summary>
    private GetRewardItemIcon lastItemIcon;//记录最后一次状态为选择的icon

    /// <summary>
    /// Set by ReductionReset and used up once by AllIconReset, so the winning icon's m_sel is set
    /// only on the reset after a result was shown.
    /// </summary>
    private bool canCtrlLastItemIconVis = false;

    /// <summary>
    /// Set by the button that sent the last request; AllIconReset reads it to decide whether the
    /// winning icon's m_sel is switched on or off.
    /// </summary>
    private bool isSingle = true;

    /// <summary>
    /// Clears the result texts and registers the roll reply handler; OnDestroy removes the same
    /// handler.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();

        m_selCount.text = string.Empty;
        m_desGetReward.text = string.Empty;
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_RollAwardRelt>(CMsg_GTC_RollAwardCallBack);
       
    }

    /// <summary>
    /// Shows a single-roll result. It replaces the previously shown item object with a new instance
    /// of the "Items/Item" + id prefab under m_visHead, adds the effect prefab at a fixed world
    /// position, and fills the count and description. The count is taken from the current box's
    /// count list at the 1-based sel; for example, sel 3 reads m_lstCount1[2] when the box is 500.
    /// </summary>
    public void SetSelItemIcon(int itemID,bool bBatch)
    {

        if(m_selObj != null)
        {
            Destroy(m_selObj);
        }

        // Template lookup, so itemID must have an item template entry.
        string itemName = TextManager.Instance.GetString((int)DataManager.GetItemTplt((uint)itemID).ItemName);//啥名字

        GameObject itemObj = (GameObject)Resources.Load("Items/Item" + itemID);
        var temP = (GameObject) Instantiate(itemObj);
        m_selicon = temP.GetComponent<UIPicture>();
        itemObj = null;
        m_selObj = m_selicon.gameObject;
        m_selicon.transform.parent = m_visHead.transform;
        m_selicon.transform.localPosition = new Vector3(0,0,-1);


        m_eff = (GameObject)Instantiate(m_effPre);
        m_eff.transform.parent = m_visHead.transform;
        m_eff.transform.position = new Vector3(-7,52.8f,5346);

        // Switches the previous winner's m_sel off and arms canCtrlLastItemIconVis for the next
        // AllIconReset.
        ReductionReset();

        int sel = 0;
        
        // 设置显示数量

        if(!bBatch)         // 单抓
        {
            sel = m_lastSel;
        }
        else                // 批量抓
        {
            sel = m_batchLastSel;
        }        
        
        if(m_curGift == 500)
        {
            m_selCount.text = m_lstCount1[sel-1].ToString();
        }
        else if(m_curGift == 501)
        {
            m_selCount.text = m_lstCount2[sel-1].ToString();
        }
        else if(m_curGift == 502)
        {
            m_selCount.text = m_lstCount3[sel-1].ToString();
        }
        else if(m_curGift == 503)
        {
            m_selCount.text = m_lstCount4[sel-1].ToString();
        }

        //物品名称
        if(itemID == 8001 || itemID == 8002)            //能量，魔晶
            m_desGetReward.text = TextManager.Instance.GetString(546,new string[]{m_selCount.text+itemName},1);
        else
            m_desGetReward.text = TextManager.Instance.GetString(546,new string[]{itemName + " X"+m_selCount.text},1);
        
        m_desPos.SetActive(true);
    }

    /// <summary>
    /// Batch version of SetSelItemIcon. It takes the slot explicitly so that each result in turn
    /// can be shown, and it only writes the description, leaving m_selCount to
    /// SetSelItemCountBatch.
    /// </summary>
    public void SetSelItemIconBatch(int itemID,bool bBatch,int sel)
    {
        if(m_selObj != null)
        {
            Destroy(m_selObj);
        }

        string itemName = TextManager.Instance.GetString((int)DataManager.GetItemTplt((uint)itemID).ItemName);//啥名字

        GameObject itemObj = (GameObject)Resources.Load("Items/Item" + itemID);
        var temP = (GameObject)Instantiate(itemObj);
        m_selicon = temP.GetComponent<UIPicture>();
        itemObj = null;
        m_selObj = m_selicon.gameObject;
        m_selicon.transform.parent = m_visHead.transform;
        m_selicon.transform.localPosition = new Vector3(0,0,-1);


        m_eff = (GameObject)Instantiate(m_effPre);
        m_eff.transform.parent = m_visHead.transform;
        m_eff.transform.position = new Vector3(-7,52.8f,5346);

        ReductionReset();

        // 设置显示数量

        int count = 0;

        if(m_curGift == 500)
        {
            count = m_lstCount1[sel-1];
        }
        else if(m_curGift == 501)
        {
            count = m_lstCount2[sel-1];
        }
        else if(m_curGift == 502)
        {
            count = m_lstCount3[sel-1];
        }
        else if(m_curGift == 503)
        {
            count = m_lstCount4[sel-1];
        }
        //物品名称

        if(itemID == 8001 || itemID == 8002)            //能量，魔晶
            m_desGetReward.text = TextManager.Instance.GetString(546,new string[]{count+itemName},1);
        else
            m_desGetReward.text = TextManager.Instance.GetString(546,new string[]{itemName + " X"+count},1);

        m_desPos.SetActive(true);
    }

    /// <summary>
    /// Writes the current box's count for 1-based slot sel into m_selCount; a box outside 500 to
    /// 503 leaves the text unchanged.
    /// </summary>
    private void SetSelItemCountBatch(int sel)
    {
        if(m_curGift == 500)      //红
        {
            m_selCount.text = m_lstCount1[sel-1].ToString();
        }
        else if(m_curGift == 501)
        {
            m_selCount.text = m_lstCount2[sel-1].ToString();
        }
        else if(m_curGift == 502)
        {
            m_selCount.text = m_lstCount3[sel-1].ToString();
        }
        else if(m_curGift == 503)
        {
            m_selCount.text = m_lstCount4[sel-1].ToString();
        }
    }

    /// <summary>
    /// Builds the ten item ids and ten counts of roll-award template temKey in slot order. It then
    /// replaces the data of the box in m_curGift only: the dictionaries are cleared and re-keyed by
    /// the template's GiftID, and the lists are swapped for the new ones.
    /// </summary>
    private void SeIcontData(int temKey)
    {
        Dictionary<int, List<int>> temDicItem = new Dictionary<int, List<int>>();
        Dictionary<int, List<int>> temDicCount = new Dictionary<int, List<int>>();
        List<int> temLstItem = new List<int>();
        List<int> temLstCount = new List<int>();
        temLstItem.Add((int)DataManager.GetRollAwardTplt((uint)temKey).ItemID1);
        temLstCount.Add((int)DataManager.GetRollAwardTplt((uint)temKey).ItemNum1);
        temLstItem.Add((int)DataManager.GetRollAwardTplt((uint)temKey).ItemID2);
        temLstCount.Add((int)DataManager.GetRollAwardTplt((uint)temKey).ItemNum2);    
        temLstItem.Add((int)DataManager.GetRollAwardTplt((uint)temKey).ItemID3);
        temLstCount.Add((int)DataManager.GetRollAwardTplt((uint)temKey).ItemNum3);            
        temLstItem.Add((int)DataManager.GetRollAwardTplt((uint)temKey).ItemID4);
        temLstCount.Add((int)DataManager.GetRollAwardTplt((uint)temKey).ItemNum4);            
        temLstItem.Add((int)DataManager.GetRollAwardTplt((uint)temKey).ItemID5);
        temLstCount.Add((int)DataManager.GetRollAwardTplt((uint)temKey).ItemNum5);            
        temLstItem.Add((int)DataManager.GetRollAwardTplt((uint)temKey).ItemID6);
        temLstCount.Add((int)DataManager.GetRollAwardTplt((uint)temKey).ItemNum6);            
        temLstItem.Add((int)DataManager.GetRollAwardTplt((uint)temKey).ItemID7);
        temLstCount.Add((int)DataManager.GetRollAwardTplt((uint)temKey).ItemNum7);            
        temLstItem.Add((int)DataManager.GetRollAwardTplt((uint)temKey).ItemID8);
        temLstCount.Add((int)DataManager.GetRollAwardTplt((uint)temKey).ItemNum8);            
        temLstItem.Add((int)DataManager.GetRollAwardTplt((uint)temKey).ItemID9);
        temLstCount.Add((int)DataManager.GetRollAwardTplt((uint)temKey).ItemNum9);            
        temLstItem.Add((int)DataManager.GetRollAwardTplt((uint)temKey).ItemID10);
        temLstCount.Add((int)DataManager.GetRollAwardTplt((uint)temKey).ItemNum10);
        
        if(m_curGift == 500)      //红
        {
            
            m_dicItem1.Clear();
            m_dicCount1.Clear();
            m_dicItem1.Add((int)DataManager.GetRollAwardTplt((uint)temKey).GiftID, temLstItem);
            m_dicCount1.Add((int)DataManager.GetRollAwardTplt((uint)temKey).GiftID, temLstCount);

            m_lstCount1 = temLstCount;
            m_lstItem1 = temLstItem;
        }
        else if(m_curGift == 501)
        {
            m_dicItem2.Clear();
            m_dicCount2.Clear();
            m_dicItem2.Add((int)DataManager.GetRollAwardTplt((uint)temKey).GiftID, temLstItem);
            m_dicCount2.Add((int)DataManager.GetRollAwardTplt((uint)temKey).GiftID, temLstCount);
            m_lstCount2 = temLstCount;
            m_lstItem2 = temLstItem;
        }
        else if(m_curGift == 502)
        {
            m_dicItem3.Clear();
            m_dicCount3.Clear();
            m_dicItem3.Add((int)DataManager.GetRollAwardTplt((uint)temKey).GiftID, temLstItem);
            m_dicCount3.Add((int)DataManager.GetRollAwardTplt((uint)temKey).GiftID, temLstCount);
            m_lstCount3 = temLstCount;
            m_lstItem3 = temLstItem;
        }
        else if(m_curGift == 503)
        {
            m_dicItem4.Clear();
            m_dicCount4.Clear();
            m_dicItem4.Add((int)DataManager.GetRollAwardTplt((uint)temKey).GiftID, temLstItem);
            m_dicCount4.Add((int)DataManager.GetRollAwardTplt((uint)temKey).GiftID, temLstCount);

            m_lstCount4 = temLstCount;
            m_lstItem4 = temLstItem;
        }
        
    }

    #region CallBack
    /// <summary>
    /// Starts an animation from the server's roll result. A count of 1 is a single roll whose only
    /// byte is the 1-based winning slot. Any other count is a batch whose last byte is the slot the
    /// highlight ends on. A reply that arrives while the same kind of animation is still running
    /// updates the target but does not restart the timer.
    /// </summary>
    private void CMsg_GTC_RollAwardCallBack(string peerId,CMsg_GTC_RollAwardRelt  message)
    {
        if(message.m_ubCount == 1)
        {
            m_lastSel = message.m_uint8s[0];
            if(!m_bRecordTime)
            {
                AllIconReset();
                m_bRecordTime = true;
                m_time = Time.time;
                m_deltaTime = SPACETIME;
                m_deltaTimeGo = 0;
                m_index = 0;

                lastItemIcon = m_ItemIcon[m_lastSel - 1];
            }
        }
        else    //批量
        {
            // All batch bytes are kept so that Update can reveal each result one per second.
            m_batchCount = message.m_ubCount;
            m_batchLastSel = message.m_uint8s[m_batchCount-1];
            m_lstBatch.Clear();
            m_lstBatch.AddRange(message.m_uint8s);
            foreach(byte temSkip in m_lstBatch)
            {
                Debuger.Deb.Log(" temSkip = "+temSkip);
            }
            if(!m_bStartBatch)
            {
                AllIconReset();
                m_bStartBatch = true;
                m_batchTime = Time.time;
                m_batchIndex = 0;
                m_batchDeltaTime = this.BATCHSPACETIME;
                m_batchTimeGo = 0;

                lastItemIcon = m_ItemIcon[m_batchLastSel - 1];
            }
        }        
    }    
    #endregion

    //设置界面显示icon
    private void SetIcon()
    {
        // Pushes the loaded ids and counts into the ten icons. It reads fixed keys 581 to 584, so
        // it finds data only when the template's GiftID equals the key SeIcontData was given;
        // SetChangeCountID supplies those same keys.
        for (int i = 0; i < MAXSLOTCOUNT; i++)
        {
            if(m_curGift == 500)      //红
            {
                m_ItemIcon[i].SetItemIcon(m_dicItem1[581][i],m_dicCount1[581][i]);
            }
            else if(m_curGift == 501)
            {
                m_ItemIcon[i].SetItemIcon(m_dicItem2[582][i],m_dicCount2[582][i]);
            }
            else if(m_curGift == 502)
            {
                m_ItemIcon[i].SetItemIcon(m_dicItem3[583][i],m_dicCount3[583][i]);
            }
            else if(m_curGift == 503)
            {
                m_ItemIcon[i].SetItemIcon(m_dicItem4[584][i],m_dicCount4[584][i]);
            }
        }
    }

    /// <summary>
    /// Switches m_sel on for every slot except the previous winner, matching icons by GameObject
    /// name, so the icons need distinct names. It does nothing before the first result.
    /// </summary>
    private void InitOldItemIcon()
    {
        if(lastItemIcon != null)           //初始化之前需要重新复位，选择最后一个显示的图标
        {
            for (int i = 0; i < m_ItemIcon.Length; i++)
            {
                if(m_ItemIcon[i].name == lastItemIcon.name)
                    continue;
                else
                    m_ItemIcon[i].m_sel.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Hides the winner's m_sel once the result is on screen, and records that AllIconReset may set
    /// it again.
    /// </summary>
    private void ReductionReset()
    {
        if(lastItemIcon != null)           //单抓回收
        {
            lastItemIcon.m_sel.gameObject.SetActive(false);
            canCtrlLastItemIconVis = true;
        }
    }

    /// <summary>
    /// Prepares the slots for a new animation or a final result: the other slots get m_sel on, the
    /// previous winner's m_sel follows isSingle if ReductionReset armed it, and every icon is
    /// reset.
    /// </summary>
    private void AllIconReset()
    {
        InitOldItemIcon();

        for (int i = 0; i < MAXSLOTCOUNT; i++)
        {
            if(lastItemIcon != null && lastItemIcon.name == m_ItemIcon[i].name && canCtrlLastItemIconVis)
            {
                if(isSingle)
                {
                    m_ItemIcon[i].m_sel.gameObject.SetActive(true);
                }
                else
                {
                    m_ItemIcon[i].m_sel.gameObject.SetActive(false);
                }

                canCtrlLastItemIconVis = false;
            }
            m_ItemIcon[i].Reset();
        }
    }

    /// <summary>
    /// 设置进来的盒子类型
    /// </summary>
    /// <param name="currGift">Curr gift.</param>
    public void SetData(int currGift)
    {
        // Must be called before Start, which loads the slots for this box; values other than 500
        // to 503 match no branch in the lookups.
        m_curGift = currGift;
    }

    /// <summary>
    /// Maps a box to the item id sent in the roll request; the same ids 7006 to 7009 are the bag
    /// counts that enable the open buttons. Unknown boxes give 0.
    /// </summary>
    private int ChangeGiftCountSend(int currGift)
    {
        int ret = 0;
        switch(currGift)
        {        
        case 500:
            ret = 7006;
            break;
        case 501:
            ret = 7007;
            break;
        case 502:
            ret = 7008;
            break;
        case 503:
            ret = 7009;
            break;
        }

        return ret;
    }

    /// <summary>
    /// Maps a box to its roll-award template key, which SetIcon also uses as the dictionary key;
    /// unknown boxes give 0.
    /// </summary>
    private int SetChangeCountID(int curGift)
    {
        int ret = 0;
        switch(curGift)
        {        
        case 500:
            ret = 581;
            break;
        case 501:
            ret = 582;
            break;
        case 502:
            ret = 583;
            break;
        case 503:
            ret = 584;
            break;
        }

        return ret;
    }

    protected override void Start()
    {
        base.Start();

        // Loading must come before SetIcon, which reads the dictionaries SeIcontData fills.
        SeIcontData(SetChangeCountID(m_curGift));
        SetIcon();
        InitData();

        //批量抓按键
        m_btnAll.SetValueChangedDelegate(delegate(IUIObject io) {
            // Batch request, type 1. Both open buttons refresh the other slots' m_sel first and
            // record which kind of roll was asked for.
            InitOldItemIcon();
            isSingle = false;
            MusicCtrl1.Instance.PlayButtonSound();
            var temReq = new CMsg_CTG_RollAwardReq();
            temReq.m_byType = 1;
            temReq.m_unItemID = (uint)ChangeGiftCountSend(m_curGift);   
            NetworkMaster.Instance.SendMsg(temReq);
        });
        //单抓按键
        m_btnOpen.SetValueChangedDelegate(delegate(IUIObject io) {
            InitOldItemIcon();
            isSingle = true;

            MusicCtrl1.Instance.PlayButtonSound();
            var temReq = new CMsg_CTG_RollAwardReq();
            // Single request, type 2, for the same box item id.
            temReq.m_byType = 2;
            temReq.m_unItemID = (uint)ChangeGiftCountSend(m_curGift);          
            NetworkMaster.Instance.SendMsg(temReq);
        });
        //关闭界面
        m_btnReturn.SetValueChangedDelegate(delegate(IUIObject io) {
            MusicCtrl1.Instance.PlayButtonSound();
            Close();
        });

        //盒子选择1
        m_gift1.SetValueChangedDelegate(delegate(IUIObject io) {
            // Each box radio switches the box and reloads its ten slots at once; Update then
            // updates the radio, picture and buttons.
            MusicCtrl1.Instance.PlayButtonSound();
            m_curGift = 500;
            SeIcontData(SetChangeCountID(m_curGift));
            SetIcon();
        });
        
        //盒子选择2
        m_gift2.SetValueChangedDelegate(delegate(IUIObject io) {
            MusicCtrl1.Instance.PlayButtonSound();
            m_curGift = 501;
            SeIcontData(SetChangeCountID(m_curGift));
            SetIcon();
        });
        //盒子选择3
        m_gift3.SetValueChangedDelegate(delegate(IUIObject io) {
            MusicCtrl1.Instance.PlayButtonSound();
            m_curGift = 502;
            SeIcontData(SetChangeCountID(m_curGift));
            SetIcon();
        }); 
        //盒子选择4
        m_gift4.SetValueChangedDelegate(delegate(IUIObject io) {
            MusicCtrl1.Instance.PlayButtonSound();
            m_curGift = 503;
            SeIcontData(SetChangeCountID(m_curGift));
            SetIcon();
        });
    }

    //初始化相关数据
    private void InitData()
    {
        //设置相关道具的拥有数量
        m_giftCount1.text = GetBagCountByID(7006).ToString();
        // Start-up state: bag counts shown, result text hidden, pictures hidden and open buttons
        // off. The first Update's SetGiftRadio then turns the right picture and buttons on.
        m_giftCount2.text = GetBagCountByID(7007).ToString();
        m_giftCount3.text = GetBagCountByID(7008).ToString();
        m_giftCount4.text = GetBagCountByID(7009).ToString();


        m_desPos.SetActive(false);

        switch(m_curGift)
        {
        case 500:
            m_gift1.Value = true;
            break;
        case 501:
            m_gift2.Value = true;
            break;
        case 502:
            m_gift3.Value = true;
            break;
        case 503:
            m_gift4.Value = true;
            break;
        }

        m_picGift1.Hide(true);
        m_picGift2.Hide(true);
        m_picGift3.Hide(true);
        m_picGift4.Hide(true);

        m_btnOpen.controlIsEnabled = false;
        m_btnAll.controlIsEnabled = false;

        m_titleText.text = string.Empty;
    }

    //取得道具拥有数量
    private int GetBagCountByID(int id)
    {
        // Bag count of an item id as reported by PlayerDataCtrl.
        return PlayerDataCtrl.Instance.GetItemCountByID(id);
    }

    /// <summary>
    /// Turns every control on or off together, including return and box switching, and shows the
    /// prompt text only while they are enabled.
    /// </summary>
    private void SetBtnState(bool bEnable)
    {
        m_btnAll.controlIsEnabled = bEnable;
        if(bEnable == true)
        {
            m_titleText.text = TextManager.Instance.GetString(855);
        }
        else
        {            
            m_titleText.text = string.Empty;
        }
        m_btnOpen.controlIsEnabled = bEnable;
        m_btnReturn.controlIsEnabled = bEnable;
        m_gift1.controlIsEnabled = bEnable;
        m_gift2.controlIsEnabled = bEnable;
        m_gift3.controlIsEnabled = bEnable;
        m_gift4.controlIsEnabled = bEnable;
    }

    //选择状态
    private void SetGiftRadio()
    {
        // Runs every frame from Update. It forces the radios and the visible picture to match
        // m_curGift, enables the open buttons from that box's bag count, and refreshes all four
        // counts so they follow bag changes.
        switch(m_curGift)
        {
        case 500:
            m_gift1.Value = true;
            m_gift2.Value = false;
            m_gift3.Value = false;
            m_gift4.Value = false;

            m_picGift1.Hide(false);
            m_picGift2.Hide(true);
            m_picGift3.Hide(true);
            m_picGift4.Hide(true);
            SetOpenBtnState(GetBagCountByID(7006));
            break;
        case 501:
            m_gift1.Value = false;
            m_gift2.Value = true;
            m_gift3.Value = false;
            m_gift4.Value = false;

            m_picGift1.Hide(true);
            m_picGift2.Hide(false);
            m_picGift3.Hide(true);
            m_picGift4.Hide(true);
            SetOpenBtnState(GetBagCountByID(7007));
            break;
        case 502:
            m_gift1.Value = false;
            m_gift2.Value = false;
            m_gift3.Value = true;
            m_gift4.Value = false;

            m_picGift1.Hide(true);
            m_picGift2.Hide(true);
            m_picGift3.Hide(false);
            m_picGift4.Hide(true);
            SetOpenBtnState(GetBagCountByID(7008));
            break;
        case 503:
            m_gift1.Value = false;
            m_gift2.Value = false;
            m_gift3.Value = false;
            m_gift4.Value = true;

            m_picGift1.Hide(true);
            m_picGift2.Hide(true);
            m_picGift3.Hide(true);
            m_picGift4.Hide(false);
            SetOpenBtnState(GetBagCountByID(7009));
            break;
        }

        m_giftCount1.text = GetBagCountByID(7006).ToString();
        m_giftCount2.text = GetBagCountByID(7007).ToString();
        m_giftCount3.text = GetBagCountByID(7008).ToString();
        m_giftCount4.text = GetBagCountByID(7009).ToString();
    }

    private void SetOpenBtnState(int curCount)
    {
        // Open buttons stay off with no box in the bag or while either animation runs, even after
        // SetBtnState(true) enabled them; for example, a count of 0 keeps them disabled.
        if(curCount < 1 || m_bRecordTime || m_bStartBatch)
        {
            m_btnOpen.controlIsEnabled = false;
            m_btnAll.controlIsEnabled = false;

            m_titleText.text = string.Empty;
        }
        else
        {
            m_btnOpen.controlIsEnabled = true;
            m_btnAll.controlIsEnabled = true;

            m_titleText.text = TextManager.Instance.GetString(855);
        }
  
    }

    /// <summary>
    /// Drives both animations from Time.time. The single roll removes any shown item while it runs;
    /// it then has a fast phase, a slow phase that homes in on the target, and Finish.
    /// </summary>
    protected override void Update()
    {
        base.Update();

        SetGiftRadio();

        if(this.m_bRecordTime)
        {
            if(m_selObj != null)
            {
                Destroy(m_selObj);
            }

            m_selCount.text = string.Empty;

            // Seconds since the reply. At 1.4 s the fast branch runs, at 3.5 s the slow branch
            // runs (1.5 < 3), and at 5.2 s Finish runs.
            float tempTime = Time.time - m_time;
            if(MAXPLAYANMITIME - tempTime > 0 && this.m_bRecordTime)
            {          
                // m_deltaTime starts at SPACETIME, so the first frame with positive deltaTime
                // already ticks and disables the controls. Subtracting the interval instead of
                // zeroing it keeps the step rate steady when frames are long.
                this.m_deltaTime += Time.deltaTime;
                if (this.m_deltaTime > this.SPACETIME)
                {
                    SetBtnState(false);
                    this.PlayAnim(false);
                    this.m_deltaTime -= this.SPACETIME;
                }
            }
            else if(tempTime - MAXPLAYANMITIME < MAXGOANMITIME && this.m_bRecordTime)
            {
                this.m_deltaTimeGo += Time.deltaTime;
                if(m_deltaTimeGo > SPACETIME2)
                {
                    this.PlayAnim(true);
                    this.m_deltaTimeGo -= this.SPACETIME2;
                }
            }
            else
            {
                Finish();
            }
        }

        if(this.m_bStartBatch)
        {
            float tempTime = Time.time - m_batchTime;
            // Batch timing scales with the result count: the fast phase lasts count - 0.5 seconds
            // and the slow phase 0.5 s more. For a count of 10, it steps fast until 9.5 s, homes
            // in until 10 s, then FinishBatch runs.
            if(m_batchCount - 1 + 0.5f - tempTime > 0 && this.m_bStartBatch)
            {          
                this.m_batchDeltaTime += Time.deltaTime;
                if (this.m_batchDeltaTime > this.BATCHSPACETIME)
                {
                    SetBtnState(false);
                    this.PlayAnimBatch(false);
                    this.m_batchDeltaTime -= this.BATCHSPACETIME;
                }
            }
            else if(tempTime - (m_batchCount - 1 + 0.5f) < 0.5f && this.m_bStartBatch)
            {
                this.m_batchTimeGo += Time.deltaTime;
                if(m_batchTimeGo > BATCHSPACETIME)
                {
                    this.PlayAnimBatch(true);
                    this.m_batchTimeGo -= this.BATCHSPACETIME;
                }
            }
            else
            {
                FinishBatch();
                
                
            }

            // About once per second the next batch result is shown. When tempTime passes 3 with
            // m_curSelBatchVis at 3, the third byte's item and count are displayed and the
            // position moves to 4, or back to 1 after the last result.
            if(tempTime > m_curSelBatchVis)
            {
                if(m_selObj != null)
                {
                    Destroy(m_selObj);
                }
                BatchSelIcon(m_lstBatch[m_curSelBatchVis - 1]);
                if(m_curSelBatchVis < m_batchCount)
                {
                    SetSelItemCountBatch(m_lstBatch[m_curSelBatchVis - 1]);
                    ++m_curSelBatchVis;
                }
                else
                {                
                    SetSelItemCountBatch(m_lstBatch[m_curSelBatchVis - 1]);
                    m_curSelBatchVis = 1;
                }
            }
        }
    }

    /// <summary>
    /// Batch counterpart of PlayAnim, using m_batchIndex and homing on m_batchLastSel, with the
    /// same lighting and wrapping rules.
    /// </summary>
    private void PlayAnimBatch(bool bGo)
    {
        List<int> lstTeSkipId = new List<int>();
        if(bGo)
        {            
            if(m_batchIndex + 1 != m_batchLastSel)
            {
                m_ItemIcon[m_batchIndex].SetData(true);
                lstTeSkipId.Add(m_batchIndex);
                if(m_batchIndex == 9)
                {
                    m_batchIndex = 0;    
                }
                else
                {
                    ++this.m_batchIndex;    
                }
            }
            else
            {
                lstTeSkipId.Add(m_batchIndex);
                m_ItemIcon[m_batchIndex].SetData(true);
            }
        }
        else
        {
            m_ItemIcon[m_batchIndex].SetData(true);
            lstTeSkipId.Add(m_batchIndex);
            if(m_batchIndex == 9)
            {
                m_batchIndex = 0;    
            }
            else
            {
                ++this.m_batchIndex;    
            }
        }
        
        for (int i = 0; i < MAXSLOTCOUNT; i++)
        {
            if(lstTeSkipId.Contains(i))
                continue;
            m_ItemIcon[i].SetData(false);
        }
    }

    /// <summary>
    /// Shows the item in 1-based slot curSel of the current box's list for a batch result.
    /// </summary>
    private void BatchSelIcon(int curSel)
    {
        if(m_curGift == 500)      //红
        {
            SetSelItemIconBatch(m_lstItem1[curSel - 1],true,curSel);
        }
        else if(m_curGift == 501)
        {
            SetSelItemIconBatch(m_lstItem2[curSel - 1],true,curSel);
        }
        else if(m_curGift == 502)
        {
            SetSelItemIconBatch(m_lstItem3[curSel - 1],true,curSel);
        }
        else if(m_curGift == 503)
        {
            SetSelItemIconBatch(m_lstItem4[curSel - 1],true,curSel);
        }
    }

    /// <summary>
    /// Ends a batch roll: it resets the slots, re-enables the controls and leaves only the final
    /// slot lit. Clearing the flag lets SetOpenBtnState re-enable the open buttons.
    /// </summary>
    private void FinishBatch()
    {
        AllIconReset();
        SetBtnState(true);
        m_ItemIcon[m_batchLastSel - 1].SetData(true);

        this.m_bStartBatch = false;
    }

    /// <summary>
    /// Ends a single roll: it resets the slots, re-enables the controls, lights the winning slot
    /// and shows its item and count. The flag is cleared last, which lets a new reply restart the
    /// animation.
    /// </summary>
    private void Finish()
    {
        AllIconReset();
        SetBtnState(true);
        m_ItemIcon[m_lastSel-1].SetData(true);
        if(m_curGift == 500)      //红
        {
            SetSelItemIcon(m_lstItem1[m_lastSel-1],false);
        }
        else if(m_curGift == 501)
        {
            SetSelItemIcon(m_lstItem2[m_lastSel-1],false);
        }
        else if(m_curGift == 502)
        {
            SetSelItemIcon(m_lstItem3[m_lastSel-1],false);
        }
        else if(m_curGift == 503)
        {
            SetSelItemIcon(m_lstItem4[m_lastSel-1],false);
        }

        this.m_bRecordTime = false;
    }

    /// <summary>
    /// true:继续闪烁
    /// false:减速闪烁
    /// </summary>
    private void PlayAnim(bool bGo)
    {
        // Lights one slot per call and switches the rest off. With bGo false it always advances,
        // wrapping 9 to 0. With bGo true it stops once the lit slot is the target; for example,
        // with m_lastSel 4 and m_index 1, ticks light indexes 1 and 2 and then stay on index 3.
        List<int> lstTeSkipId = new List<int>();
        if(bGo)
        {            
            if(m_index + 1 != m_lastSel)
            {
                m_ItemIcon[m_index].SetData(true);
                lstTeSkipId.Add(m_index);
                if(m_index == 9)
                {
                    m_index = 0;    
                }
                else
                {
                    ++this.m_index;    
                }
            }
            else
            {
                lstTeSkipId.Add(m_index);
                m_ItemIcon[m_index].SetData(true);
            }
        }
        else
        {
            m_ItemIcon[m_index].SetData(true);
            lstTeSkipId.Add(m_index);
            if(m_index == 9)
            {
                m_index = 0;    
            }
            else
            {
                ++this.m_index;    
            }
        }
        
        for (int i = 0; i < MAXSLOTCOUNT; i++)
        {
            if(lstTeSkipId.Contains(i))
                continue;
            m_ItemIcon[i].SetData(false);
        }  
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removes the reply handler registered in Awake, so no replies reach a destroyed page.
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_RollAwardRelt>(CMsg_GTC_RollAwardCallBack);
    }
}
