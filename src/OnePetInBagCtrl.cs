/*
 * Shows one pet in the bag list with its icon and level. Clicks are reported to petListItemCtrl
 * after the pet is stored in PetAttribute.curSecondaryPetInfo. The quality picks one entry from
 * the 1-based normals and chooses arrays.
 */
using UnityEngine;

public class OnePetInBagCtrl : MonoBehaviour {
   public PetListItemCtrl petListItemCtrl;

   public GameObject[] normals;
   public GameObject[] chooses;
   
   public GameObject petPos;
   public TextMesh petLevel;
   public GameObject selectObj;

   private uint quality;
   private SPetInfo petInfo;
   private int index;
   public string Path = "Pet/PetIcon/petIcon";

   public void ShowPet(int index, SPetInfo info) {
       petInfo = info;
       this.index = index;
       this.quality = info.m_unQuality;
       GameObject petIcon = Instantiate(Resources.Load(Path + info.m_unPetID), petPos.transform.position, Quaternion.identity) as GameObject;
       petLevel.text = "Lv." + info.m_uLevel;
       petIcon.transform.parent = petPos.transform;
       chooses[quality - 1].SetActive(false);
       normals[quality - 1].SetActive(true);
       selectObj.SetActive(false);
       gameObject.GetComponent<UIButton>().SetValueChangedDelegate(new EZValueChangedDelegate(OnClick));
   }

   public void OnClick(IUIObject obj) {
       MusicCtrl1.Instance.PlayButtonSound(); 
       // Set before notifying the list, so the static value is current when ChooseOnePet runs.
       PetAttribute.curSecondaryPetInfo = petInfo;
       petListItemCtrl.ChooseOnePet(index, petInfo.m_uID);
   }

   public void ChangePet(SPetInfo info) {
       this.quality = info.m_unQuality;
       // Only updates data. After a quality change, ChooseShow toggles the new quality's entries
       // and leaves the old quality's entries as they were.
       this.petInfo = info;
   }

   public void ChooseShow(bool isChoose) {
       chooses[quality-1].SetActive(isChoose);
       normals[quality-1].SetActive(!isChoose);
       selectObj.SetActive(true);
   }

   public void HideSelectObj() {
      selectObj.SetActive(false); 
   }
}
