/*
 * Shows one fashion: it loads the fashion's model under pos, fills in the name and material
 * counts, and shows or hides the buy, equip and unequip buttons depending on ownership and the
 * player's job. The buttons forward to FashionCtrl, which sends the requests and calls SetData
 * again on success. For an owned fashion, a one-second repeating ShowTime counts endTime down, and
 * SetTime formats the time left against FashionCtrl.serverTime. When that time runs out, the view
 * reverts to the unowned layout.
 */
using UnityEngine;

public class FashionItemCtrl : MonoBehaviour {
    public FashionCtrl fashionCtrl;

    public string path;
    public Transform pos;

    public TextMesh fashionName;
    public TextMesh itemNeedNum;
    public TextMesh itemCurNum;
    public TextMesh time;
    public UIButton btnBuy;
    public UIButton btnEquip;
    public UIButton btnUnequip;
    public GameObject equipPic;

    public GameObject item;
    public GameObject timeObj;
    public FashionTemplate curFashionData;
    /// <summary>
    /// Material required and held; ButtonBuyClick compares them.
    /// </summary>
    int needNum;
    int curNum;
    /// <summary>
    /// End time from the owned entry's m_unTime; ShowTime lowers it by one each second.
    /// </summary>
    int endTime;
    /// <summary>
    /// Model instance currently shown; destroyed before another is loaded.
    /// </summary>
    GameObject role;
    /// <summary>
    /// True only when the shown ID is the player's job fashion; decides whether buy returns when
    /// time runs out.
    /// </summary>
    bool selfFashion;

    void Start()
    {
        btnBuy.SetValueChangedDelegate(ButtonBuyClick);

        btnEquip.SetValueChangedDelegate(ButtonEquipClick);

        btnUnequip.SetValueChangedDelegate(ButtonUnequipClick);
    }

    void Update () {
        // Reread every frame so the count follows items gained while the screen is open, such as
        // through quick buy.
        curNum = PlayerDataCtrl.Instance.GetItemCountByID((int)curFashionData.itemID1);
        itemCurNum.text = curNum.ToString();
    }

    public void SetData(uint fashionID)
    {
        // Requests server time on every call so serverTime is current for the countdown.
        CMsg_CTG_ServersTimeReq time = new CMsg_CTG_ServersTimeReq();
        NetworkMaster.Instance.SendMsg(time);

        // Only the player's own job fashion can be bought or equipped: job 2 matches 52001 only;
        // any other ID hides all three buttons.
        if (fashionID != PlayerDataCtrl.Instance.m_byJob * 1000 + 50001)
        {
            btnBuy.gameObject.SetActive(false);
            btnEquip.gameObject.SetActive(false);
            btnUnequip.gameObject.SetActive(false);
            selfFashion = false;
        }
        else
        {
            btnBuy.gameObject.SetActive(true);
            selfFashion = true;
        }

        if (role != null)
        {
            Destroy(role);
        }
        // Prefab is loaded from path followed by the ID, placed at pos, parented with unit scale,
        // and has AdvanceEffectCtrl disabled.
        GameObject temp = Resources.Load(path + fashionID) as GameObject;
        role = Instantiate(temp, this.pos.position, temp.transform.rotation) as GameObject;
        role.gameObject.GetComponent<AdvanceEffectCtrl>().enabled = false;
        role.transform.parent = pos;
        role.transform.localScale = Vector3.one;

        curFashionData = DataManager.GetFashion(fashionID);
        fashionName.text = TextManager.Instance.GetString((int)curFashionData.nameId);
        needNum = (int)curFashionData.itemNum1;
        itemNeedNum.text = "/" + needNum;

        curNum = PlayerDataCtrl.Instance.GetItemCountByID((int)curFashionData.itemID1);
        itemCurNum.text = curNum.ToString();

        bool selftemp=false;
        // An owned entry with state 0 shows equip, and one with state 1 shows unequip and the
        // marker, each only for the own job; either way the timer starts.
        foreach (SFashionInfo info in PlayerDataCtrl.Instance.fashions)
        {
            if (info.m_unFashionID == curFashionData.FashionID)
            {
                selftemp = true;
                if (info.m_uState == 0)
                {
                    if (fashionID == PlayerDataCtrl.Instance.m_byJob * 1000 + 50001)
                    {
                        btnEquip.gameObject.SetActive(true);
                    }
                    btnUnequip.gameObject.SetActive(false);
                    equipPic.gameObject.SetActive(false);
                }
                else if (info.m_uState == 1)
                {
                    btnEquip.gameObject.SetActive(false);
                    if (fashionID == PlayerDataCtrl.Instance.m_byJob * 1000 + 50001)
                    {
                        btnUnequip.gameObject.SetActive(true);
                        equipPic.gameObject.SetActive(true);
                    }
                }
                timeObj.SetActive(true);
                endTime = (int)info.m_unTime;
                // Cancelling first keeps repeated SetData calls from stacking several ShowTime
                // repeats.
                if (IsInvoking("ShowTime"))
                {
                    CancelInvoke("ShowTime");
                }
                InvokeRepeating("ShowTime", 1.0f, 1.0f);
            }
        }
        // Not owned: shows the material cost and hides equip, unequip, timer and marker, leaving
        // buy as set above.
        if (!selftemp)
        {
            item.SetActive(true);
            btnEquip.gameObject.SetActive(false);
            btnUnequip.gameObject.SetActive(false);
            timeObj.SetActive(false);
            equipPic.gameObject.SetActive(false);
        }
    }

    public void ButtonBuyClick(IUIObject obj)
    {
        // When short of material, quick buy opens for the difference, so need 20 and hold 5 asks
        // for 15; otherwise the purchase is sent.
        if (needNum > curNum)
        {
            NetworkShowCtrl.instance.ShowFastBuyCommon((int)curFashionData.itemID1, needNum - curNum);
        }
        else
        {
            fashionCtrl.BugFashion(curFashionData.FashionID, this);
        }
    }

    public void ButtonEquipClick(IUIObject obj)
    {
        fashionCtrl.EquipFashion(curFashionData.FashionID, this);
    }

    public void ButtonUnequipClick(IUIObject obj)
    {
        fashionCtrl.UnequipFashion(curFashionData.FashionID, this);
    }

    public void ShowTime()
    {
        // Text stops updating once endTime is negative.
        if (endTime >= 0)
        {
            time.text = ChangIntToTimeString(endTime);
            endTime--;
        }
    }

    string SetTime(int num)
    {
        // Remaining seconds are end minus server time: 3700 - 100 = 3600 gives "01:00:00"; hours
        // do not wrap, so 90000 gives "25:00:00".
        int temp = num - fashionCtrl.serverTime;
        // Expired: reverts to the unowned layout, keeps buy only for the own job, stops the
        // countdown and shows 00:00:00.
        if (temp < 0)
        {
            temp = 0;
            item.SetActive(true);
            if (selfFashion)
            {
                btnBuy.gameObject.SetActive(true);
            }
            else
            {
                btnBuy.gameObject.SetActive(false);
            }
            btnEquip.gameObject.SetActive(false);
            btnUnequip.gameObject.SetActive(false);
            timeObj.SetActive(false);
            equipPic.gameObject.SetActive(false);
            CancelInvoke("ShowTime");
        }
        int second = temp % 60;
        int minute = (temp / 60) % 60;
        int hour = (temp / 3600);

        return hour.ToString("D2") + ":" + minute.ToString("D2") + ":" + second.ToString("D2");
    }

    public string ChangIntToTimeString(int num)
    {
        return SetTime(num);
    }

}
