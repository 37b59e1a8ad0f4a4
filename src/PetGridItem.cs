/*
 * Drives one slot of the pet bag grid. The first SetData overload fills the slot with an owned
 * pet, loads its icon and shows it as selected or plain. The second overload shows an empty slot
 * that is either locked or does nothing. Selection is drawn by swapping the normals and chooses
 * frames at the pet's quality index, and clicks go to the PetAttributeMainPlane passed in.
 */
using UnityEngine;

/// <summary>
/// 神宠背包Grid的Itme
/// </summary>
public class PetGridItem : MonoBehaviour
{
    public UIListButton listButton;
    public GameObject[] normals;
    public GameObject[] chooses;
    public GameObject lockObj;
    public GameObject selectObj;
    public TextMesh petLevelNum;
    public GameObject petPos;
    public int itemID;
    private SPetInfo petinfo;
    private PetAttributeMainPlane manager;

    public void SetData(int itemID, SPetInfo info, PetAttributeMainPlane manager)
    {
        this.petinfo = info;
        this.manager = manager;
        this.itemID = itemID;
        //设置ICON图片数据
        GameObject temp = Instantiate(Resources.Load("Pet/PetIcon/petIcon" + info.m_unPetID), petPos.transform.position, Quaternion.identity) as GameObject;
        temp.transform.parent = petPos.transform;

        // A nonzero current pet UID takes priority, and then only the item with that UID starts
        // selected. When no current pet is set, a pet whose state is 1 starts selected instead.
        if(PetAttribute.curPetInfo.m_uID != 0)
        {
            if(PetAttribute.curPetInfo.m_uID == info.m_uID)
            {
                ShowSelectObj();
                manager.ChoosePet(this, petinfo);
            }
            else
            {
                // Frames are indexed by quality minus one, so quality 1 uses element 0. Quality
                // must be at least 1 and no greater than the array length.
                normals[petinfo.m_unQuality - 1].SetActive(true);
            }
        }
        else{
            if(petinfo.m_uState == 1)
            {
                Debuger.Deb.Log(PetAttribute.curPetInfo.m_uID + ":" + info.m_uID);
                ShowSelectObj();
                manager.ChoosePet(this, petinfo);
            }
            else
            {
                Debuger.Deb.Log(PetAttribute.curPetInfo.m_uID + ":" + info.m_uID);
                normals[petinfo.m_unQuality - 1].SetActive(true);
            }
        }
    

        //设置选择的怪物的点击事件
        listButton.SetValueChangedDelegate(
         delegate(IUIObject io)
         {
             ShowSelectObj();
             MusicCtrl1.Instance.PlayButtonSound();
             manager.ChoosePet(this, petinfo);

         }
     );

    }

    /// <summary>
    /// SetValueChangedDelegate replaces any earlier handler, so an unlocked empty slot ends up with
    /// a click that does nothing.
    /// </summary>
    public void SetData(int itemID , bool islock , PetAttributeMainPlane manager)
    {
        normals[0].SetActive(true);
        if(islock)
        {
            lockObj.SetActive(true);
            listButton.SetValueChangedDelegate(delegate (IUIObject io) {
                MusicCtrl1.Instance.PlayButtonSound();
                manager.OpenCeil();
            });
        }
        else
        {
            lockObj.SetActive(false);
            listButton.SetValueChangedDelegate(delegate (IUIObject io) {
                
            });
        }
    }

    /// <summary>
    /// Only the stored info is replaced. The frames stay as they are until ShowSelectObj or
    /// HideSelectObj runs.
    /// </summary>
    public void ChangeState(SPetInfo info)
    {
        petinfo = info;
    }

    public void ShowSelectObj()
    {
        normals[petinfo.m_unQuality - 1].SetActive(false);
        chooses[petinfo.m_unQuality - 1].SetActive(true);
        selectObj.SetActive(true);
    }

    public void HideSelectObj()
    {
        normals[petinfo.m_unQuality - 1].SetActive(true);
        chooses[petinfo.m_unQuality - 1].SetActive(false);
        selectObj.SetActive(false);
    }

    void Start()
	{
		
	}
	
	
	void Update()
	{
		
	}
}
