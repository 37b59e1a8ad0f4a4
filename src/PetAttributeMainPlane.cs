using UnityEngine;

/// <summary>
/// Main panel of the pet attribute screen: the pet grid (PetGridItem cells), the chosen pet's
/// values, the fight/rest button and opening locked cells with crystals (PetOpenCeil).
/// </summary>
public class PetAttributeMainPlane : MonoBehaviour
{
    public UIScrollList gridList;
    public GameObject gridItemPre;
    public PetOpenCeil openCeil;
    /// <summary>
    /// Crystals one more cell costs.
    /// </summary>
    public int openCeilCrystal;

    public TextMesh petName;
    public TextMesh petLevel;
    public TextMesh attack;
    public TextMesh blood;
    public TextMesh attackAptitude;
    public TextMesh bloodAptitude;
    public UIButton btnFight;
    public GameObject fightText;
    public GameObject restText;

    private PetGridItem curItem;

    void Start()
    {
        btnFight.SetValueChangedDelegate(FightClick);
        openCeil.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shown again after training or an advance, the grid and the chosen pet's values are rebuilt
    /// from PlayerDataCtrl, which holds the pets as the server changed them.
    /// </summary>
    void OnEnable()
    {
        CreateGrid();
    }

    /// <summary>
    /// One cell per owned pet, empty cells up to the open count, and one locked cell after them
    /// that offers to open the next.
    /// </summary>
    void CreateGrid()
    {
        curItem = null;
        gridList.ClearList(true);
        int gridLength = PlayerDataCtrl.Instance.petGridLength;
        for (int i = 0; i <= gridLength; i++)
        {
            PetGridItem item = gridList.CreateItem(gridItemPre).gameObject.GetComponent<PetGridItem>();
            if (i < PlayerDataCtrl.Instance.pets.Count)
            {
                item.SetData(i, PlayerDataCtrl.Instance.pets[i], this);
            }
            else
            {
                item.SetData(i, i == gridLength, this);
            }
        }
    }

    /// <summary>
    /// Called by a cell when tapped, and while the grid is built for the pet chosen before.
    /// </summary>
    public void ChoosePet(PetGridItem item, SPetInfo info)
    {
        if (curItem != null && curItem != item)
        {
            curItem.HideSelectObj();
        }
        curItem = item;
        PetAttribute.curPetInfo = info;
        // Quality 5 is the highest rank.
        PetAttribute.isCanAdvance = info.m_unQuality < 5;

        petName.text = info.m_szPetName;
        petLevel.text = info.m_uLevel.ToString();
        attack.text = info.m_unAttack.ToString();
        blood.text = info.m_unBlood.ToString();
        attackAptitude.text = info.m_fAttackAptiude + "/" + info.m_fAttackMaxAptiude;
        bloodAptitude.text = info.m_fBloodAptitude + "/" + info.m_fBloodMaxAptitude;
        fightText.SetActive(info.m_uState != 1);
        restText.SetActive(info.m_uState == 1);
    }

    /// <summary>
    /// Do type 1 sends the chosen pet to battle, 2 lets it rest; PlayerDataCtrl applies the reply.
    /// </summary>
    void FightClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        if (PetAttribute.curPetInfo.m_uID == 0)
        {
            return;
        }
        CMsg_CTG_PetEquipReq msg = new CMsg_CTG_PetEquipReq();
        msg.m_unUID = PetAttribute.curPetInfo.m_uID;
        msg.m_uDoType = (byte)(PetAttribute.curPetInfo.m_uState == 1 ? 2 : 1);
        NetworkMaster.Instance.SendMsg(msg);
    }

    public void OpenCeil()
    {
        openCeil.gameObject.SetActive(true);
        openCeil.SetData(openCeilCrystal, this);
    }

    public void OpenCeilCancel()
    {
        MusicCtrl1.Instance.PlayButtonSound();
        openCeil.GetComponent<ShowBoxActions>().CloseBox(null);
    }

    /// <summary>
    /// Opens one cell; too few crystals opens the crystal shop instead.
    /// </summary>
    public void OpenCeilEnsure()
    {
        MusicCtrl1.Instance.PlayButtonSound();
        openCeil.GetComponent<ShowBoxActions>().CloseBox(null);
        if (PlayerDataCtrl.Instance.m_unStone < openCeilCrystal)
        {
            NetworkShowCtrl.instance.ShowBuyStonePlane();
            return;
        }
        CMsg_CTG_PetOpenGrilReq msg = new CMsg_CTG_PetOpenGrilReq();
        msg.m_uGrilNum = 1;
        NetworkMaster.Instance.SendMsg(msg);
    }

    /// <summary>
    /// A new cell, a changed fight state or pets changed while it shows (the package plane, hidden,
    /// leaves its refresh to it) rebuild the grid from PlayerDataCtrl.
    /// </summary>
    void Update()
    {
        if (PlayerDataCtrl.Instance.isAddGridLength || PlayerDataCtrl.Instance.isReflushPetState || PlayerDataCtrl.Instance.isReflushPetPackage)
        {
            PlayerDataCtrl.Instance.isAddGridLength = false;
            PlayerDataCtrl.Instance.isReflushPetState = false;
            PlayerDataCtrl.Instance.isReflushPetPackage = false;
            CreateGrid();
        }
    }
}
