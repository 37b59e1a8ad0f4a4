/*
 * Displays one reward slot. SetData swaps in an icon prefab loaded by item id, parents it under
 * itemPos, and fills in the count and the localized item name from the item template.
 */
using UnityEngine;

public class Item_OpenUrl : MonoBehaviour {
   public Transform itemPos;
   public TextMesh itemNum;
   public TextMesh itemName;

   private GameObject item;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SetData(uint id,uint num){
        // Drops the previous icon so that repeated SetData calls keep only one instance under
        // itemPos.
        if(item != null){
          Destroy(item);
        }
        item = Instantiate(Resources.Load("Items/Item" + id),itemPos.position,Quaternion.identity) as GameObject;
        item.transform.parent = itemPos;
        item.transform.localPosition = Vector3.zero;
        item.transform.localScale = Vector3.one;
        itemNum.text = num.ToString();
        ItemTemplate tplt = DataManager.GetItemTplt(id);
        itemName.text = TextManager.Instance.GetString((int)tplt.ItemName);
    }
}
