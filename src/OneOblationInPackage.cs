/*
 * Fills one slot in the oblation package grid with an item or equipment icon and tracks how the
 * slot looks when selected. State 1 means an item, shown with a count and quality 1. State 2 means
 * equipment, shown with its own quality and a +level label when the extra level is above 0. The
 * first ShowProp also resets the backgrounds and wires the click, which reports the slot index and
 * id to petOblationItemCtrl. The second ShowProp only builds the icon and quality background, then
 * returns the icon.
 */
using UnityEngine;

public class OneOblationInPackage : MonoBehaviour {
   public PetOblationItemCtrl petOblationItemCtrl;

   public GameObject bgNormal;
   public GameObject bgChoose;
   public GameObject[] bgQualitys;

   public GameObject propPos;
   public GameObject selectObj;
   public TextMesh num;
   public TextMesh equipEquipExLevel;

   public string itemPath;
   public string equipPath;
   
   private string path;

   private SOblation oblation;
   private GameObject petIcon;
   private int index;
   private int quality;

   public void ShowProp(int index, SOblation info) {
       this.oblation = info;
       this.index = index;
       // Only states 1 and 2 set path and quality. Quality is 1-based, so quality 1 lights
       // bgQualitys[0].
       switch (info.state)
       {
           case 1:
               this.quality = 1;
               this.path = itemPath;
               num.gameObject.SetActive(true);
               num.text = info.num.ToString();
               break;
           case 2:
               this.quality = (int)info.equipInfo.m_uQuality;
               this.path = equipPath;
               if (info.equipInfo.m_ItemLevelEx > 0)
               {
                   equipEquipExLevel.gameObject.SetActive(true);
                   equipEquipExLevel.text = "+" + info.equipInfo.m_ItemLevelEx;
               }
               break;
       }
     
       petIcon = Instantiate(Resources.Load(path + info.id), propPos.transform.position, Quaternion.identity) as GameObject;
       petIcon.layer = propPos.layer;
       petIcon.transform.parent = propPos.transform;
       bgQualitys[quality -1].SetActive(true);
       bgNormal.SetActive(true);
       bgChoose.SetActive(false);
       selectObj.SetActive(false);
       gameObject.GetComponent<UIButton>().SetValueChangedDelegate(new EZValueChangedDelegate(OnClick));
   }

   public GameObject ShowProp(int index,SOblation info,PetAdvance manager) {
       this.oblation = info;
       this.index = index;
       switch (info.state)
       {
           case 1:
               this.quality = 1;
               this.path = itemPath;
               break;
           case 2:
               this.quality = (int)info.equipInfo.m_uQuality;
               this.path = equipPath;
               if (info.equipInfo.m_ItemLevelEx > 0)
               {
                   equipEquipExLevel.gameObject.SetActive(true);
                   equipEquipExLevel.text = "+" + info.equipInfo.m_ItemLevelEx;
               }
               break;
       }

       petIcon = Instantiate(Resources.Load(path + info.id), propPos.transform.position, Quaternion.identity) as GameObject;
       petIcon.transform.parent = propPos.transform;
       bgQualitys[quality - 1].SetActive(true);
       return petIcon;
   }

   public void HideProp(int index,PetAdvance manager) {
       this.index = index;
       equipEquipExLevel.gameObject.SetActive(false);
       // Uses the stored quality, so it turns off the background chosen by the last ShowProp or
       // ChangeProp; the icon is left in place.
       bgQualitys[quality - 1].SetActive(false);    
   }

   public void OnClick(IUIObject obj) {
     MusicCtrl1.Instance.PlayButtonSound(); 
     // Items report their template id, while equipment reports its instance m_uID.
     switch (oblation.state)
     {
         case 1:
             petOblationItemCtrl.ChooseOneProp(index,oblation.id);
             break;
         case 2:
             petOblationItemCtrl.ChooseOneProp(index,oblation.equipInfo.m_uID);
             break;
     }
   }

   public void ChangeProp(SOblation info) {
       // Reads quality from equipInfo whatever the state, and changes no visuals until ChooseShow
       // or HideProp runs.
       this.quality = (int)info.equipInfo.m_uQuality;
       this.oblation = info;
   }

   public void ChooseShow(bool isChoose){
       bgChoose.SetActive(isChoose);
       bgNormal.SetActive(!isChoose);
       // The selection marker is shown even when isChoose is false.
       selectObj.SetActive(true);
   }

   public void HideSelectObj() {
       selectObj.SetActive(false);
   }
}
