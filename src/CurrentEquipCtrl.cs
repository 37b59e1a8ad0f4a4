/*
 * Displays one equipped item as a slot with its icon, a quality background from bgs and a "+n"
 * enhancement label. ShowCurrentEquip stores the item and refreshes the view, and HideCurrentEquip
 * clears the view. ChooseButtonClick passes the stored item to chooseDelegate and moves the shared
 * highlight from the container's selPics onto this slot's selPic. The container assigns
 * chooseDelegate and reads back curSelectedEquip.
 */
using System.Collections.Generic;
using UnityEngine;

public class CurrentEquipCtrl : MonoBehaviour
{
    /// <summary>
    /// Quality backgrounds by index: quality q lights bgs[q-1], and bgs[0] also serves as the
    /// empty-slot background.
    /// </summary>
    public List<GameObject> bgs = new List<GameObject>();
    private bool isMainCurrEquipDisplay = true;
    public EquipsIcon equipIcon;

    public UIButton chooseBtn;
    public ChooseDelegate chooseDelegate;
    public TextMesh exLevel;
    public SEquipItem curEquipData;
    /// <summary>
    /// When true, a click invokes chooseDelegate even if the slot holds no item (m_unItemID 0).
    /// </summary>
    public bool isMastChoose = false;
    public GameObject equipTypeTextPic;

    public CurrEquipContainer curEquipContainer;
    public GameObject selPic;

    void Start()
    {
        Init();
    }

    private void Update()
    {
        
    }

    public void Init()
    {
        ShowBG((int)curEquipData.m_uQuality);

        if (curEquipData.m_ItemLevelEx != 0)
        {
            exLevel.gameObject.SetActive(true);
            exLevel.text = "+" + curEquipData.m_ItemLevelEx.ToString();
        }
        else
        {
            exLevel.text = string.Empty;
        }

        chooseBtn.SetValueChangedDelegate(ChooseButtonClick);
    }

    public void ShowCurrentEquip(SEquipItem equipData)
    {
        curEquipData = equipData;

        equipIcon.ShowIcon(equipData.m_unItemID);

        ShowBG((int)equipData.m_uQuality);

        // A quality below 1 has no grade to show, so the type caption and the first background are
        // shown as a placeholder.
        if (equipData.m_uQuality < 1)
        {
            if (equipTypeTextPic != null)
            {
                equipTypeTextPic.SetActive(true);
                bgs[0].SetActive(true);
            }
        }
        else
        {
            if (equipTypeTextPic != null)
            {
                equipTypeTextPic.SetActive(false);
            }
        }
        //检测武器是否被强化
        if (equipData.m_ItemLevelEx != 0)
        {
            exLevel.gameObject.SetActive(true);
            exLevel.text = "+" + equipData.m_ItemLevelEx.ToString();
        }
        else
        {
            // A zero enhancement only empties the text; the label object keeps its current active
            // state.
            exLevel.text = string.Empty;
        }
    }

    /// <summary>
    /// 装备取下回调
    /// </summary>
    public void HideCurrentEquip()
    {
        HideBG();
        equipIcon.HideIcon();
        exLevel.text = string.Empty;
        // With the item ID cleared, a later ChooseButtonClick skips the normal path, so only a
        // slot with isMastChoose set still reports it.
        curEquipData.m_unItemID = 0;

        if (equipTypeTextPic != null)
        {
            equipTypeTextPic.SetActive(true);
            bgs[0].SetActive(true);
        }
    }

    private void HideBG()
    {
        foreach (var v in bgs)
        {
            v.SetActive(false);
        }
    }

    public void ShowBG(int num)
    {
        // Lights only the background at index num-1. For example, num 3 turns on bgs[2] and turns
        // off the rest, while num 0 or any value past bgs.Count turns all of them off.
        for (int i = 0; i < bgs.Count; i++)
        {
            if (i == num - 1)
            {
                bgs[i].SetActive(true);
            }
            else
            {
                bgs[i].SetActive(false);
            }
        }
        int _num = 0;
        foreach (var item in bgs)
        {
            if (!item.activeSelf)
            {
                _num += 1;
            }
        }
        // If five backgrounds are all off (quality 0 or out of range), bgs[0] is switched back on
        // so the slot still shows a frame.
        if (_num == 5)
        {
            bgs[0].SetActive(true);
        }
    }

    public void ChooseButtonClick(IUIObject obj)
    {
        // Advances the tutorial when it is waiting at the openPackage step, whether or not the
        // slot holds an item.
        if (GuiderManager.Instance.level3Guider == GuiderManager.Level3Guider.openPackage)
        {
            GuiderManager.Instance.NextGuider();
        }

        if (chooseDelegate != null)
        {
            MusicCtrl1.Instance.PlayButtonSound();
            if (curEquipData.m_unItemID != 0)
            {
                chooseDelegate(curEquipData);
                if (curEquipContainer != null)
                {
                    foreach (var item in curEquipContainer.selPics)
                    {
                        item.SetActive(false);
                    }
                    selPic.SetActive(true);
                }
            }
            else if (isMastChoose)
            {
                chooseDelegate(curEquipData);
            }
        }

        // Recorded on every click, even when there is no delegate or the slot is empty.
        if (curEquipContainer != null)
        {
            curEquipContainer.curSelectedEquip = this;
        }
    }

    public delegate void ChooseDelegate(SEquipItem data);
}
