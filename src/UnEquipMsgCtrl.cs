/*
 * Runs the popup for an item that is already equipped. It fills in name, type, quality, attack and
 * HP with enhancement bonuses, level, stars, description and icon, and it sends the unequip
 * request. ShowEquipData must run before the unequip button is used, because it stores the item
 * type that UnEquipBtnClick sends and UnequipSucceed passes to bagCtrl. The outcome arrives
 * through UnequipSucceed or UnequipFail, and both close the popup.
 */
using System.Collections.Generic;
using UnityEngine;

public class UnEquipMsgCtrl : MonoBehaviour
{
    public BagCtrl bagCtrl;
    public UIButton unEquipBtn;
    public UIButton quitBtn;

    public TextMesh name;
    public TextMesh type;
    public TextMesh quality;
    public TextMesh attack;
    public TextMesh hp;
    public TextMesh attack2;
    public TextMesh hp2;
    public TextMesh level;
    public EquipShowStar showStar;
    public TextChangeLine describe;
    public EquipsManager equipsManager;
    public TextColorCtrl nameColor;
    public TextColorCtrl qualityColor;

    /// <summary>
    /// The slot type of the shown item, taken from the item itself rather than from its template.
    /// </summary>
    private byte equipType;
    public TextMesh exLevel;

	/// <summary>
	/// Quality backgrounds: quality q lights equipsBG[q-1].
	/// </summary>
	public List<GameObject> equipsBG = new List<GameObject>();

	//装备说明 黑 绿 蓝 紫 金
    Color gray = Color.white;
    /// <summary>
    /// Quality 1 text uses gray, which holds white; these four colours serve qualities 2 to 5 in
    /// SetQuality.
    /// </summary>
    Color green = new Color(0.22745098f, 0.6745098f, 0.007843138f,1);
    Color blue = new Color(0.21568628f, 0.3529412f, 0.94509804f,1);
    Color purple = new Color(0.72156864f, 0.1254902f, 0.8117647f,1);
    Color gold = new Color(0.9137255f, 0.5058824f, 0.06666667f, 1);

    Color intensifyColor = new Color(0.3764706f, 0.94509804f, 0.15294118f,1);

	// Use this for initialization
	void Start () {
        Init();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Init(){
        unEquipBtn.SetValueChangedDelegate(UnEquipBtnClick);
        quitBtn.SetValueChangedDelegate(QuitBtnClick);
	}


    /// <summary>
    /// 显示信息
    /// </summary>
    /// <param name="equipData"></param>
    public void ShowEquipData(SEquipItem equipData)
    {
        if (equipData.m_ItemLevelEx > 0)
        {
            exLevel.text = "+" + equipData.m_ItemLevelEx;
        }
        else
        {
            exLevel.text = string.Empty;
        }
        equipType = equipData.m_ItemType;


        // Name, type caption and description come from the template found by m_unItemID; the stats
        // come from the item record.
        EquipPropertyTemplate tempData = DataManager.GetEquipData(equipData.m_unItemID);
        name.text = TextManager.Instance.GetString((int)tempData.EquipName);

        // Types outside 1 to 3 leave the type text as it was.
        switch (tempData.ItemType)
        {
            case 1:
                type.text = TextManager.Instance.GetString(645);
                break;
            case 2:
                type.text = TextManager.Instance.GetString(646);
                break;
            case 3:
                type.text = TextManager.Instance.GetString(647);
                break;
        }

        ShowAttackAndHP(equipData,attack,attack2, hp,hp2);

        level.text = equipData.m_ItemLevel.ToString();
        showStar.ShowStar(equipData.m_Star);
        describe.originalWord = TextManager.Instance.GetString((int)tempData.Decribe);
        describe.isChangeLine = true;
        equipsManager.ShowIcon(equipData.m_unItemID);
		SetQuality(equipData.m_uQuality);
    }

	public void SetQuality(int num){
		for (int i=0; i<equipsBG.Count; i++) {
			if(i+1 == num){
				equipsBG[i].SetActive(true);
			}else{
				equipsBG[i].SetActive(false);
			}
		}
		// Qualities 1 to 5 set both text colours and the quality label. Any other value turns
		// every background off and leaves the colours and label unchanged.
		switch(num){
		case 1:
			nameColor.SetColor(gray);
			qualityColor.SetColor(gray);
            quality.text = TextManager.Instance.GetString(636);
			break;
		case 2:
			nameColor.SetColor(green);
			qualityColor.SetColor(green);
            quality.text = TextManager.Instance.GetString(637);
			break;
		case 3:
			nameColor.SetColor(blue);
			qualityColor.SetColor(blue);
            quality.text = TextManager.Instance.GetString(638);
			break;
		case 4:
			nameColor.SetColor(purple);
			qualityColor.SetColor(purple);
            quality.text = TextManager.Instance.GetString(639);
			break;
		case 5:
			nameColor.SetColor(gold);
			qualityColor.SetColor(gold);
            quality.text = TextManager.Instance.GetString(640);
			break;
		}
	}


    #region 按钮点击事件
    public void UnEquipBtnClick(IUIObject obj){
		// Marks the bag as being in an unequip operation, then sends do type 2 with the slot index
		// instead of an equipment ID.
		bagCtrl.curCtrlState = BagCtrl.CtrlState.unEquip;
        CMsg_CTG_EquipWearReq msg = new CMsg_CTG_EquipWearReq();
        msg.m_uDoType = (byte)2;
        msg.m_uEquipIndex = (byte)equipType;
        NetworkMaster.Instance.SendMsg(msg);
    }

    public void QuitBtnClick(IUIObject obj){
        gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
    }
    #endregion 按钮点击事件

    #region 回调事件
    /// <summary>
    /// 卸下装备回调
    /// </summary>
    public void UnequipSucceed(){
		bagCtrl.UnEquip( equipType);
        gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
    }


    /// <summary>
    /// 卸下装备失败回调
    /// </summary>
    public void UnequipFail()
    {
		GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(665),true);
        gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
    }
    #endregion

    public void ShowAttackAndHP(SEquipItem equipData, TextMesh attack1, TextMesh attack2, TextMesh hp1, TextMesh hp2)
    {
        // The enhancement data is looked up even at level 0, where its result is not used.
        EquipInhanceTemplate data3 = DataManager.GetEquipEnhanceData(equipData.m_ItemLevelEx);

        int attack1Num = (int)equipData.m_ItemAttack;
        attack1.text = attack1Num.ToString();

        int hp1Num = (int)equipData.m_ItemBlood;
        hp1.text = hp1Num.ToString();

        // The bonus text is filled in only for an enhanced item with a non-zero base value;
        // otherwise it is empty.
        if (equipData.m_ItemLevelEx != 0)
        {
            //攻击计算
            if (attack1Num != 0)
            {
                // The bonus is base × (levelNum − 1) plus PlayerDataCtrl.floatData, truncated to
                // int. For example, attack 100 with levelNum 2 and floatData 0 gives 100, shown as
                // "+100". A result of 0 or below shows nothing.
                int attackExAdd = (int)((equipData.m_ItemAttack) * (data3.levelNum - 1) + PlayerDataCtrl.Instance.floatData);

                if (attackExAdd > 0)
                {
                    attack2.text = "+" + (attackExAdd).ToString();
                }
                else
                {
                    attack2.text = string.Empty;
                }
            }
            else
            {
                attack2.text = string.Empty;
            }

            //血量计算
            if (hp1Num != 0)
            {
                // Uses the same formula for HP: blood 200 with levelNum 2 and floatData 0 shows
                // "+200".
                int hpExAdd = (int)((equipData.m_ItemBlood) * (data3.levelNum - 1) + PlayerDataCtrl.Instance.floatData);
                if (hpExAdd > 0)
                {

                    hp2.text = "+" + (hpExAdd).ToString();
                }
                else
                {
                    hp2.text = string.Empty;
                }
            }
            else
            {
                hp2.text = string.Empty;
            }
        }
        else
        {
            attack2.text = string.Empty;
            hp2.text = string.Empty;
        }
    }
}
