/*
 * Builds the tips list incrementally. Each Update tests one candidate tip index against the
 * player's current data and, if the tip applies, adds a TipsItem to the scroll list. OnEnable
 * resets both counters so each opening rescans from the first candidate, and OnDisable clears the
 * list. The candidate index becomes the tip template id passed to TipsItem, and both close paths
 * shrink the box through ShowBoxActions.
 */
using UnityEngine;

public class TipsManager : MonoBehaviour {

    const int MAXITEMCOUNT = 20;

    public UIScrollList m_list;

    /// <summary>
    /// Only cases 0 to 9 create items, each at most once per scan, so at most 10 of the 20 slots
    /// are used.
    /// </summary>
    private UIListItem[] m_lstItemAddTips = new UIListItem[MAXITEMCOUNT];

    public GameObject tipsItems;

    /// <summary>
    /// The candidate currently being tested.
    /// </summary>
    uint i;

    /// <summary>
    /// The next free slot in both the scroll list and m_lstItemAddTips.
    /// </summary>
    int j;

    /// <summary>
    /// Number of candidates tested per scan; values above 10 only add frames that create nothing.
    /// </summary>
    public int xmlLength = 10;

    public UIButton closeDiscrible;   // btn	ClickCloseDiscrible		DefaultControlEvent

    void Start ()
    {
        i = 0;
        j = 0;

        closeDiscrible.AddValueChangedDelegate(ClickCloseDiscrible);
	}

    void OnEnable()
    {
        i = 0;
        j = 0;
    }

    void OnDisable()
    {
        m_list.ClearList(true);
    }

    private void ClickCloseDiscrible(IUIObject o)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        this.gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
    }

    public void CloseTips()
    {
        this.gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
    }
    void Update ()
    {
        // One candidate is tested per frame, so a full scan of 10 takes 10 frames.
        if (i < xmlLength)
        {

            switch (i)
            {
                case 0:
                    {
                        // Uses integer division: level 25 gives 2, so with stage 1 the tip shows.
                        // Below level 10 it never shows.
                        if ((PlayerDataCtrl.Instance.m_unLevel / 10> PlayerDataCtrl.Instance.m_byStage)&& PlayerDataCtrl.Instance.m_unLevel>=10)
                        {
                            CreateTips();

                        }
                        break;

                          
                    }
                case 1:
                    {
                        if (PlayerDataCtrl.Instance.m_unLevel >= 10)
                        {
                            // Uses the last digit of the level: at level 23 it is 3, so any skill
                            // at level 3 or higher shows the tip.
                            if ((PlayerDataCtrl.Instance.m_unLevel % 10 <= PlayerDataCtrl.Instance.m_unSkillOneLevel) ||
                                (PlayerDataCtrl.Instance.m_unLevel % 10 <= PlayerDataCtrl.Instance.m_unSkillTwoLevel) ||
                                (PlayerDataCtrl.Instance.m_unLevel % 10 <= PlayerDataCtrl.Instance.m_unSkillThreeLevel))
                            {
                                CreateTips();
                            }
                        }
                        break;
                    }
                case 2:
                    {
                        // Shown when the weapon, clothes or accessory is below Ex level 8 and at
                        // least one of the three has a nonzero id.
                        if (PlayerDataCtrl.Instance.curWeapon.m_ItemLevelEx < 8 || PlayerDataCtrl.Instance.curClothes.m_ItemLevelEx < 8 || PlayerDataCtrl.Instance.curAccessories.m_ItemLevelEx < 8)
                        {
                            if (PlayerDataCtrl.Instance.curWeapon.m_uID != 0 || PlayerDataCtrl.Instance.curClothes.m_uID != 0 || PlayerDataCtrl.Instance.curAccessories.m_uID != 0)
                            {
                                CreateTips();
                            }
                        }
                        break;
                    }
                case 3:
                    {
                        // Uses the same item-id check as case 2, but tests for quality 4 or lower.
                        if (PlayerDataCtrl.Instance.curWeapon.m_uQuality <= 4 || PlayerDataCtrl.Instance.curClothes.m_uQuality <= 4 || PlayerDataCtrl.Instance.curAccessories.m_uQuality <= 4)
                        {
                            if (PlayerDataCtrl.Instance.curWeapon.m_uID != 0 || PlayerDataCtrl.Instance.curClothes.m_uID != 0 || PlayerDataCtrl.Instance.curAccessories.m_uID != 0)
                            {
                                CreateTips();
                            }
                        }
                        break;
                    }
                case 4:
                    {
                        if (PlayerDataCtrl.Instance.m_unLevel >= 5)
                        {
                            CreateTips();
                        }
                        break;
                    }
                case 5:
                    {
                        if (PlayerDataCtrl.Instance.curPet.m_unQuality < 5 && PlayerDataCtrl.Instance.m_unLevel >= 5)
                        {
                            CreateTips();
                        }
                        break;
                    }
                case 6:
                    {
                        if (PlayerDataCtrl.Instance.m_unLevel >= 5)
                        {
                            if (PlayerDataCtrl.Instance.curPet.m_fBloodAptitude < PlayerDataCtrl.Instance.curPet.m_fBloodMaxAptitude ||
                            PlayerDataCtrl.Instance.curPet.m_fAttackAptiude < PlayerDataCtrl.Instance.curPet.m_fAttackMaxAptiude)
                            {
                                CreateTips();
                            }
                        }
                        break;
                    }
                case 7:
                    {
                        // This candidate is always added.
                        CreateTips();
                        break;
                    }
                case 8:
                    {
                        if (PlayerDataCtrl.Instance.m_unFreePlunderCount > 0 && (PlayerDataCtrl.Instance.m_unLevel >= 10))
                        {
                            CreateTips();
                        }
                        break;
                    }
                case 9:
                    {
                        if (PlayerDataCtrl.Instance.curFashion == 0)
                        {
                            CreateTips();
                        }
                        break;
                    }
                default:
                    break;
            }
            i++;
        }
 	}

    void CreateTips()
    {
        m_lstItemAddTips[j] = m_list.CreateItem(tipsItems, j) as UIListItem;
        // Runs before Update increments i, so the tip id is the candidate index plus one:
        // candidate 0 loads tip 1 and candidate 9 loads tip 10.
        m_lstItemAddTips[j].GetComponent<TipsItem>().SetData(i + 1, this);
        j++;

    }
}
