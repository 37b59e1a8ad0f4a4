using UnityEngine;

/// <summary>
/// Popup shown when the map head reaches a copy: name, description, needed level and rewards of
/// the copy at the current difficulty, with buttons to enter the fight or close.
/// </summary>
public class CopyPlaneCtrl : MonoBehaviour
{
    public MapsCtrl mapsCtrl;
    public TextMesh copyName;
    public TextMesh description;
    public TextMesh needLevel;
    public TextMesh exp;
    public TextMesh gold;
    public UIButton enterBtn;
    public UIButton closeBtn;

    private int copyID;
    // The copy's background and its waves' monsters (two a wave, 0 = none), for the fight.
    private uint bgID;
    private uint[] waves = new uint[0];

    void Start()
    {
        enterBtn.SetValueChangedDelegate(EnterBtnClick);
        closeBtn.SetValueChangedDelegate(CloseBtnClick);
    }

    /// <summary>
    /// diffStateID is the difficulty: 1 normal, 2 difficult, 3 nightmare; each reads its own
    /// table. strCopyGroup is the name of the map the copy sits on.
    /// </summary>
    public void ShowMsg(int diffStateID, int id, string strCopyGroup)
    {
        copyID = id;
        int group;
        if (int.TryParse(strCopyGroup, out group))
        {
            mapsCtrl.curCopyGroup = group;
        }
        uint nameID = 0, desID = 0, level = 0, copyExp = 0, copyGold = 0;
        if (diffStateID == 2)
        {
            CopyDifficultTemplate t = DataManager.GetCopyDifficult((uint)id);
            if (t != null) { nameID = t.NameID; desID = t.description; level = t.NeedLevel; copyExp = t.copyexp; copyGold = t.copygold; bgID = t.sceneassetID; waves = new uint[] { t.ID1_1, t.ID1_2, t.ID2_1, t.ID2_2, t.ID3_1, t.ID3_2, t.ID4_1, t.ID4_2, t.ID5_1, t.ID5_2 }; }
        }
        else if (diffStateID == 3)
        {
            CopyNightmareTemplate t = DataManager.GetCopyNightmare((uint)id);
            if (t != null) { nameID = t.NameID; desID = t.description; level = t.NeedLevel; copyExp = t.copyexp; copyGold = t.copygold; bgID = t.sceneassetID; waves = new uint[] { t.ID1_1, t.ID1_2, t.ID2_1, t.ID2_2, t.ID3_1, t.ID3_2, t.ID4_1, t.ID4_2, t.ID5_1, t.ID5_2 }; }
        }
        else
        {
            CopyTemplate t = DataManager.GetLevelsData((uint)id);
            if (t != null) { nameID = t.NameID; desID = t.description; level = t.NeedLevel; copyExp = t.copyexp; copyGold = t.copygold; bgID = t.sceneassetID; waves = new uint[] { t.ID1_1, t.ID1_2, t.ID2_1, t.ID2_2, t.ID3_1, t.ID3_2, t.ID4_1, t.ID4_2, t.ID5_1, t.ID5_2 }; }
        }
        copyName.text = TextManager.Instance.GetString((int)nameID);
        description.text = TextManager.Instance.GetString((int)desID);
        needLevel.text = level.ToString();
        exp.text = copyExp.ToString();
        gold.text = copyGold.ToString();
        // The button stays enabled only when the player meets the level.
        enterBtn.controlIsEnabled = PlayerDataCtrl.Instance.m_unLevel >= level;
    }

    void EnterBtnClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        mapsCtrl.copyID = copyID;
        BoxingDataSeting.Instance.CopyID = copyID;
        BoxingDataSeting.Instance.currentType = BoxingDataSeting.BoxingType.Copy;
        BoxingDataSeting.Instance.bgID = (int)bgID;
        BoxingDataSeting.Instance.enemyMessageList.Clear();
        foreach (uint monster in waves)
        {
            BoxingDataSeting.Instance.enemyMessageList.Add(monster == 0 ? null : DataManager.GetEnemyData(monster));
        }
        Close();
        mapsCtrl.EnterCopy();
    }

    void CloseBtnClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        Close();
    }

    void Close()
    {
        gameObject.SetActive(false);
        mapsCtrl.isShowPlane = false;
    }
}
