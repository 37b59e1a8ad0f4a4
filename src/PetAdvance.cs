/*
 * Runs the pet advancement screen. The main pet comes from PetAttribute.curPetInfo. A secondary
 * pet and up to six offering slots (PetAttribute.oblations) are picked in a separate package
 * panel, and all of them are sent to the server in an advance request. Init runs on Start and on
 * each OnEnable, so when the package panel hands control back, SetShow redraws icons from the
 * shared static state. A quality-5 pet gets a separate max view instead. Update polls
 * PlayerDataCtrl.Instance.isClearAdvance to show the result window and reset the secondary pet and
 * offerings.
 */
using UnityEngine;

public class PetAdvance : MonoBehaviour {

    public PetAttribute petAttribute;
    public UIScrollList petPackageList;
    public PetAdvancePreItem petItem;
    public GameObject[] petBgs;
    public GameObject petPos;
    public UIButton btnChoosePet;
    public UIButton[] btnsChooseProp;
    public UIButton btnAdvance;
    public GameObject PackagesPlane;
    /// <summary>
    /// Model of the chosen secondary pet. Null means no pet is chosen, and SetNum and
    /// OnAdvanceClick both test this.
    /// </summary>
    GameObject petIcon;
    /// <summary>
    /// One icon per offering slot. The index matches PetAttribute.oblations and btnsChooseProp.
    /// </summary>
    GameObject[] propIcon;
    public string itemPath;
    public string equipPath;
    public string petIconPath;
    public Transform showWindowPos;
    GameObject displayPetinfoWin;
    public GameObject normal;
    public GameObject[] curQualitys;
    public TextMesh curAttack;
    public TextMesh curHp;
    public TextMesh curAttackMax;
    public TextMesh curHpMax;
    public GameObject[] afterQualitys;
    public TextMesh afterAttack;
    public TextMesh afterHp;
    public TextMesh afterAttackMax;
    public TextMesh afterHpMax;
    public PetSkillItem[] petSecondSkillItems;
    public GameObject max;
    public TextMesh maxAttack;
    public TextMesh maxHp;
    public TextMesh maxAttackMax;
    public TextMesh maxHpMax;
    public TextMesh NumOfPet;
    public TextMesh NumOfOblations;
    int i;
    void Start()
    {
       
        // Sized to six, to match the six offering buttons and the six item ids in the advance
        // request.
        propIcon = new GameObject[6];
        Init();
        
    }
    /// <summary>
    /// Writes the "(chosen/required)" counters. The pet counter shows 1 only while petIcon exists,
    /// and the offering counter comes from PetAttribute.NumOfOblations, so three filled slots show
    /// "(3/6)".
    /// </summary>
    void SetNum()
    {
        if (petIcon == null)
        {
            NumOfPet.text = "(0/1)";
        }
        else
        {
            NumOfPet.text = "(1/1)";
        }
        NumOfOblations.text = "(" + PetAttribute.NumOfOblations() + "/6)";
    }
    void Init()
    {

        // Removes a result window left from an earlier advance so that windows do not stack when
        // the screen opens again.
        if (displayPetinfoWin != null)
        {
            Destroy(displayPetinfoWin);
        }
        // Quality 5 is handled as the top tier. The max panel replaces the normal one, and the
        // advance button is rewired to just go back.
        if (PetAttribute.curPetInfo.m_unQuality == 5)
        {
            max.SetActive(true);
            normal.SetActive(false);
            maxAttack.text = PetAttribute.curPetInfo.m_unAttack.ToString();
            maxHp.text = PetAttribute.curPetInfo.m_unBlood.ToString();
            maxAttackMax.text = PetAttribute.curPetInfo.m_fAttackMaxAptiude.ToString();
            maxHpMax.text = PetAttribute.curPetInfo.m_fBloodMaxAptitude.ToString();

            btnAdvance.SetValueChangedDelegate(OnReturnClick);
        }
        else
        {
            max.SetActive(false);
            normal.SetActive(true);
            SetNum();

            // Turns off every quality marker before one is turned on. afterQualitys must be at
            // least as long as curQualitys.
            for (int i = 0; i < curQualitys.Length; i++)
            {
                curQualitys[i].SetActive(false);
                afterQualitys[i].SetActive(false);
            }

            // Quality is 1-based. A quality-2 pet lights curQualitys[1] and afterQualitys[2],
            // which is the next tier.
            curQualitys[PetAttribute.curPetInfo.m_unQuality - 1].SetActive(true);
            curAttack.text = PetAttribute.curPetInfo.m_unAttack.ToString();
            curHp.text = PetAttribute.curPetInfo.m_unBlood.ToString();
            curAttackMax.text = PetAttribute.curPetInfo.m_fAttackMaxAptiude.ToString();
            curHpMax.text = PetAttribute.curPetInfo.m_fBloodMaxAptitude.ToString();

            afterQualitys[PetAttribute.curPetInfo.m_unQuality].SetActive(true);
            // Stats after the advance are not known before the server answers, so placeholders are
            // shown.
            afterAttack.text = "????";
            afterHp.text = "????";
            afterAttackMax.text = "????";
            afterHpMax.text = "????";

            btnAdvance.SetValueChangedDelegate(OnAdvanceClick);
            ReflushSecondPetSkill();
            btnChoosePet.SetValueChangedDelegate(ChoosePet);
            // Each offering button plays the click sound and then opens the package panel for its
            // own slot index.
            btnsChooseProp[0].SetValueChangedDelegate((io) =>
            {
                MusicCtrl1.Instance.PlayButtonSound();
                ChooseProps(0);
            });
            btnsChooseProp[1].SetValueChangedDelegate((io) =>
            {
                MusicCtrl1.Instance.PlayButtonSound();
                ChooseProps(1);
            });
            btnsChooseProp[2].SetValueChangedDelegate((io) =>
            {
                MusicCtrl1.Instance.PlayButtonSound();
                ChooseProps(2);
            });
            btnsChooseProp[3].SetValueChangedDelegate((io) =>
            {
                MusicCtrl1.Instance.PlayButtonSound();
                ChooseProps(3);
            });
            btnsChooseProp[4].SetValueChangedDelegate((io) =>
            {
                MusicCtrl1.Instance.PlayButtonSound();
                ChooseProps(4);
            });
            btnsChooseProp[5].SetValueChangedDelegate((io) =>
            {
                MusicCtrl1.Instance.PlayButtonSound();
                ChooseProps(5);
            });
            // Runs last so that icons for selections already held in PetAttribute are recreated.
            SetShow();
        }
    }
    void OnEnable()
    {
        // Runs each time the panel reappears, because ChoosePet and ChooseProps deactivate this
        // object while the package panel is open.
        Init();
        ReflushSecondPetSkill();
    }

    void OnDisable()
    {
        // Destroys only the visuals and leaves the PetAttribute selections intact. Unity treats
        // destroyed objects as null, so SetShow rebuilds them on the next enable.
        DeletePet();
        for (int i = 0; i < PetAttribute.oblations.Length; i++)
        {
            if (propIcon[i] != null)
            {
                Destroy(propIcon[i]);
                btnsChooseProp[i].gameObject.GetComponent<OneOblationInPackage>().HideProp(i,this);
            }
        }
        if (petPackageList.Count > 0)
        {
            petPackageList.ClearList(true);
        }
        if (displayPetinfoWin != null)
        {
            Destroy(displayPetinfoWin);

        }
    }

    void OnReturnClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        petAttribute.BackToAttribute();
    }
    /// <summary>
    /// Needs a secondary pet before anything is sent. The offering slots are optional and are sent
    /// as 0 when empty.
    /// </summary>
    void OnAdvanceClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        if (petIcon == null)
        {
            // Shows localized string 1229 when no secondary pet is chosen.
            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(1229), true);
        }
        else
        {
            CMsg_CTG_PetAdvanceReq msg = new CMsg_CTG_PetAdvanceReq();
            msg.m_unUID = PetAttribute.curPetInfo.m_uID;
            msg.m_unUID1 = PetAttribute.curSecondaryPetInfo.m_uID;
            msg.m_unItemID = new uint[6];
            Debuger.Deb.Log("进阶材料：" + msg.m_unUID1);
            for (int i = 0; i < msg.m_unItemID.Length; i++)
            {
                if (PetAttribute.oblations[i].id != 0)
                {
                    // State 1 is a stackable item, so its item id is sent. Other filled slots send
                    // the equipment instance's m_uID.
                    if (PetAttribute.oblations[i].state == 1)
                    {
                        msg.m_unItemID[i] = PetAttribute.oblations[i].id;
                    }
                    else
                    {
                        msg.m_unItemID[i] = PetAttribute.oblations[i].equipInfo.m_uID;
                    }
                }
                else
                {
                    msg.m_unItemID[i] = 0;
                }
                Debuger.Deb.Log("进阶材料：" + msg.m_unItemID[i]);
            }
            NetworkMaster.Instance.SendMsg(msg);
        }

    }

    /// <summary>
    /// Stores the slot index and packageType 2 in shared static state for the package panel. Any
    /// item already in the slot goes back to the inventory first, and then the panels are swapped.
    /// </summary>
    void ChooseProps(int index)
    {
        PetAttribute.oblationIndex = index;

        Debuger.Deb.Log("点击第：" + index + "个按钮");
        PetAttribute.packageType = 2;

        if (PetAttribute.oblations[index].id != 0)
        {

            RemoveOblationInAdvance(index);


        }
        gameObject.SetActive(false);
        PackagesPlane.SetActive(true);
    }
    /// <summary>
    /// Gives the slot's content back to the inventory. State 1 adds one to the item count, and
    /// state 2 puts the equipment back in allEquips. The slot is then reset to a default SOblation,
    /// whose id of 0 marks it empty, and its icon and the counter are updated.
    /// </summary>
    public void RemoveOblationInAdvance(int index)
    {


        if (PetAttribute.oblations[index].state == 1)
        {
            PlayerDataCtrl.Instance.AddItemCountByID((int)PetAttribute.oblations[index].id, 1);
        }
        else if (PetAttribute.oblations[index].state == 2)
        {
            PlayerDataCtrl.Instance.allEquips.Add(PetAttribute.oblations[index].equipInfo);
        }
        PetAttribute.oblations[index] = new SOblation();
        if (propIcon[index] != null)
        {
            Destroy(propIcon[index]);
            btnsChooseProp[index].gameObject.GetComponent<OneOblationInPackage>().HideProp(index,this);
        }
        SetNum();
    }
    void ChoosePet(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        // packageType 1 tells the package panel to list pets. The current secondary pet is cleared
        // so that a new one can be picked.
        PetAttribute.packageType = 1;
        if (petIcon != null)
        {
            DeletePet();

        }
        PetAttribute.curSecondaryPetInfo = new SPetInfo();
        SetNum();
        gameObject.SetActive(false);
        PackagesPlane.SetActive(true);
    }
    void DeletePet()
    {
        // Resets the backgrounds so that only petBgs[0], the empty-slot look, stays on.
        Destroy(petIcon);
        for (int i = 0; i < petBgs.Length; i++)
        {
            petBgs[i].SetActive(false);
        }
        petBgs[0].SetActive(true);
    }
    /// <summary>
    /// Clears every skill slot and then fills the first skillNum slots from the secondary pet's
    /// quality template. For example, a skillNum of 2 shows m_unStudySkill1 and m_unStudySkill2.
    /// Indexes above 2 have no matching branch and leave their slot empty.
    /// </summary>
    void ReflushSecondPetSkill()
    {
        for (int i = 0; i < petSecondSkillItems.Length; i++)
        {
            petSecondSkillItems[i].SetOhterSkillData(0, false, petAttribute);
        }
        if (PetAttribute.curSecondaryPetInfo.m_uID != 0)
        {
            PetQualityTemplate pqt = DataManager.GetPetQuality(PetAttribute.curSecondaryPetInfo.m_unQuality);
            if (pqt.skillNum > 0)
            {
                for (int i = 0; i < pqt.skillNum; i++)
                {
                    if (i == 0)
                    {
                        petSecondSkillItems[i].SetOhterSkillData(PetAttribute.curSecondaryPetInfo.m_unStudySkill1, true, petAttribute);
                    }
                    else if (i == 1)
                    {
                        petSecondSkillItems[i].SetOhterSkillData(PetAttribute.curSecondaryPetInfo.m_unStudySkill2, true, petAttribute);
                    }
                    else if (i == 2)
                    {
                        petSecondSkillItems[i].SetOhterSkillData(PetAttribute.curSecondaryPetInfo.m_unStudySkill3, true, petAttribute);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Fills the preview list of possible results. With no offerings there is a single entry: the
    /// current pet at the next quality. With offerings, it lists up to PetNum candidates from the
    /// pet's advance template.
    /// </summary>
    void ShowPre()
    {
        if (petPackageList.Count > 0)
        {
            petPackageList.ClearList(true);
        }
        if (!PetAttribute.IsHaveOblations())
        {
            UIListItem item = petPackageList.CreateItem(petItem.gameObject, 0) as UIListItem;
            item.GetComponent<PetAdvancePreItem>().SetData((int)PetAttribute.curPetInfo.m_unQuality + 1, (int)PetAttribute.curPetInfo.m_unPetID);
        }
        else
        {
            Debuger.Deb.Log(PetAttribute.curPetInfo.m_unPetID);
            PetPropertyTemplate ppt = DataManager.GetPetProperty(PetAttribute.curPetInfo.m_unPetID);
            Debuger.Deb.Log("ppt.AdvancePet" + ppt.AdvancePet);
            PetAdvanceTemplate pat = DataManager.GetPetAdvance(ppt.AdvancePet);
            Debuger.Deb.Log("pat.PetNum" + pat.PetNum);
            int index = 0;
            for (int i = 0; i < pat.PetNum; i++)
            {
                uint id = 0;
                uint quality = 0;
                if (i == 0)
                {
                    id = pat.PetId1;
                    quality = pat.Quality1;
                }
                else if (i == 1)
                {
                    id = pat.PetId2;
                    quality = pat.Quality2;
                }
                else if (i == 2)
                {
                    id = pat.PetId3;
                    quality = pat.Quality3;
                }
                else if (i == 3)
                {
                    id = pat.PetId4;
                    quality = pat.Quality4;
                }
                else if (i == 4)
                {
                    id = pat.PetId5;
                    quality = pat.Quality5;
                }
                else if (i == 5)
                {
                    id = pat.PetId6;
                    quality = pat.Quality6;
                }
                else if (i == 6)
                {
                    id = pat.PetId7;
                    quality = pat.Quality7;
                }
                else if (i == 7)
                {
                    id = pat.PetId8;
                    quality = pat.Quality8;
                }
                else if (i == 8)
                {
                    id = pat.PetId9;
                    quality = pat.Quality9;
                }
                else
                {
                    id = pat.PetId10;
                    quality = pat.Quality10;
                }
                // Keeps candidates whose required quality is at most the next tier. A quality-2
                // pet shows candidates that need 3 and hides those that need 4. index advances
                // only for kept entries, so the list has no gaps.
                if (id != 0 && PetAttribute.curPetInfo.m_unQuality + 1 >= quality)
                {
                    UIListItem item = petPackageList.CreateItem(petItem.gameObject, index) as UIListItem;
                    item.GetComponent<PetAdvancePreItem>().SetData((int)PetAttribute.curPetInfo.m_unQuality + 1, (int)id);
                    index++;
                }
            }
        }
    }
    /// <summary>
    /// Rebuilds the visuals from PetAttribute. The null checks on petIcon and propIcon skip
    /// anything already shown, so calling this again does not create duplicates.
    /// </summary>
    void SetShow()
    {
        if (PetAttribute.isShowPetInAdvance && PetAttribute.curSecondaryPetInfo.m_uID != 0 && petIcon == null)
        {
            for (int i = 0; i < petBgs.Length; i++)
            {
                petBgs[i].SetActive(false);
            }
            // The prefab path is petIconPath plus the pet id. The model is parented under petPos
            // and given its layer so that it draws with the slot.
            petIcon = Instantiate(Resources.Load(petIconPath + PetAttribute.curSecondaryPetInfo.m_unPetID), petPos.transform.position, Quaternion.identity) as GameObject;
            petIcon.transform.parent = petPos.transform;
            petIcon.layer = petPos.layer;
            // Picks the background for the secondary pet's quality, using a 1-based index.
            petBgs[PetAttribute.curSecondaryPetInfo.m_unQuality - 1].SetActive(true);
            ShowPre();
            SetNum();
        }
        for (int i = 0; i < PetAttribute.oblations.Length; i++)
        {


            if (PetAttribute.oblations[i].id != 0 && propIcon[i] == null)
            {
                // ShowProp returns the icon it created. The icon is kept here so that it can be
                // destroyed when the slot is cleared or the panel closes.
                propIcon[i] = btnsChooseProp[i].gameObject.GetComponent<OneOblationInPackage>().ShowProp(i, PetAttribute.oblations[i],this);
                ShowPre();
                SetNum();
            }
        }
    }

    void Update () {
        // Max-quality pets cannot advance, so the success flag is not polled for them.
        if (PetAttribute.curPetInfo.m_unQuality == 5)
        {
            return;
        }
	    // Handles a successful advance once and clears the flag at the end.
	    if(PlayerDataCtrl.Instance.isClearAdvance)
        {
            MusicCtrl1.Instance.PlayUpLevelSound();
            displayPetinfoWin = MelreriaTools.IR(MelreriaTools_PathMgr.CongratulationsWindowPath, transform, showWindowPos.position, false);
            displayPetinfoWin.GetComponent<PetAdvanceShow>().SetData(PlayerDataCtrl.Instance.advanceSuccessPet, petAttribute);
            if (petIcon != null)
            {
                DeletePet();
                petIcon = null;
            }
            for (int i = 0; i < propIcon.Length; i++)
            {
                if (propIcon[i] != null)
                {
                    Destroy(propIcon[i]);
                    btnsChooseProp[i].gameObject.GetComponent<OneOblationInPackage>().HideProp(i,this);
                    propIcon[i] = null;
                }
            }
            // Resets the selections directly rather than through RemoveOblationInAdvance, so
            // nothing returns to the inventory.
            PetAttribute.curSecondaryPetInfo = new SPetInfo();
            PetAttribute.oblations = new SOblation[6];
            SetShow();
            SetNum();
            ReflushSecondPetSkill();
            PlayerDataCtrl.Instance.isClearAdvance = false;
        }
	}
}
