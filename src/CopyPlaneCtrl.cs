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
            if (t != null) { nameID = t.NameID; desID = t.description; level = t.NeedLevel; copyExp = t.copyexp; copyGold = t.copygold; }
        }
        else if (diffStateID == 3)
        {
            CopyNightmareTemplate t = DataManager.GetCopyNightmare((uint)id);
            if (t != null) { nameID = t.NameID; desID = t.description; level = t.NeedLevel; copyExp = t.copyexp; copyGold = t.copygold; }
        }
        else
        {
            CopyTemplate t = DataManager.GetLevelsData((uint)id);
            if (t != null) { nameID = t.NameID; desID = t.description; level = t.NeedLevel; copyExp = t.copyexp; copyGold = t.copygold; }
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
