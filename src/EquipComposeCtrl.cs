/*
 * Parent of the equipment compose screen. ChooseEquip hands the selected item to both panels so
 * the stats panel and the cost panel show the same equipment.
 */
using UnityEngine;

public class EquipComposeCtrl : MonoBehaviour {

	public EquipExAndCompose equipExAndCompose;
	public EquipComposePlane1Ctrl equipComposePlane1Ctrl;
	public EquipComposePlane2Ctrl equipComposePlane2Ctrl;
	public CurrEquipContainer curEquipContainer;
	public CurrentEquipCtrl composeTargetEquip;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ChooseEquip(SEquipItem equipData)
	{
		equipComposePlane1Ctrl.ShowEquip(equipData);
		equipComposePlane2Ctrl.ShowEquip(equipData);
	}
}
