/*
 * Shows a single 3D icon (equipment, pet or pet part) under equipIconPos, loaded from a Resources
 * path plus an id. Each Show call destroys the previous icon first, so only one icon exists at a
 * time.
 */
using UnityEngine;

public class EquipsIcon : MonoBehaviour {
	
	private GameObject equip;
	public string equipIconPath;
	public string petIconPath;
	public string petPartIconPath;
	/// <summary>
	/// 层的名字（非ngui）
	/// </summary>
	public string layerName;
	public Transform equipIconPos;
	
	public  void ShowIcon(uint id){
		// An id of 0 returns early and leaves any current icon in place. An id with no equipment
		// data does the same, after the old icon is destroyed.
		if (id == 0) {
			return;
		}
		if (equip != null) {
			Destroy(equip);
		}
		
		EquipPropertyTemplate equipTmp = DataManager.GetEquipData(id);
		
		if (equipTmp ==null) {
			return;
		}

		// Equipment icons load by the template's AssetID, not by the id passed in.
		GameObject asset = Resources.Load(equipIconPath + equipTmp.AssetID.ToString()) as GameObject;
		equip = Instantiate(asset,equipIconPos.position,Quaternion.identity) as GameObject;
		equip.transform.parent = equipIconPos;
		// The icon goes on layerName's layer only when a name is set; otherwise it keeps the
		// prefab's layer.
		if (layerName != string.Empty) {
			equip.layer = LayerMask.NameToLayer(layerName);
		}
		
		asset = null;
	}
	
	public  void ShowPetIcon(SPetInfo petData){
		
		if (petData.m_uID == 0) {
			return;
		}
		if (equip != null) {
			Destroy(equip);
		}
		
		GameObject asset = Resources.Load(petIconPath + petData.m_unPetID) as GameObject;
		equip = Instantiate(asset,equipIconPos.position,Quaternion.identity) as GameObject;
		equip.transform.parent = equipIconPos;
		// Pet icons are shrunk to 80% of the prefab's scale.
		equip.transform.localScale = equip.transform.localScale*0.8f;
		if (layerName != string.Empty) {
			equip.layer = LayerMask.NameToLayer(layerName);
		}
		
	}
	
	public void ShowPetPartIcon(SItemInfo tempData){
		
		if (tempData.m_unItemID == 0) {
			return;
		}		
		if (equip != null) {
			Destroy(equip);
		}
		GameObject obj = Resources.Load(petPartIconPath + tempData.m_unItemID) as GameObject;
		equip = Instantiate(obj, equipIconPos.position, Quaternion.identity) as GameObject;
		equip.transform.parent = equipIconPos;
		if (layerName != string.Empty) {
			equip.layer = LayerMask.NameToLayer(layerName);
		}

	}
	
	
	public void HideIcon (){
		if (equip != null) {
			Destroy(equip);
		}
	}
	
}
