/*
 * Fills one atlas row. Each Item_PetInfo slot takes the entry at its own position, and slots past
 * the number of entries given are hidden: three entries in a five-slot row hide slots 3 and 4.
 * Hidden slots are not switched back on here.
 */
using System.Collections.Generic;
using UnityEngine;

public class PetInfoItemsMgr : MonoBehaviour
{
    public PetHandBook petHandBox;
    public List<Item_PetInfo> itemPetInfos;
    void Start()
    {

    }

	/// <summary>
	///传入每一个Item的数据，这个数据是装备数据的数组，设置完此Item后，PetHandBook会管理下个Item的数据。
	/// </summary>
	/// <param name="equipDatas"></param>
    public void SetData(params sPetInfomation[] equipDatas)
    {
        for (int i = 0; i < itemPetInfos.Count; i++)
        {
            if (equipDatas.Length >= (i + 1))
            {
                itemPetInfos[i].SetData(equipDatas[i], petHandBox);
            }
            else
            {
                itemPetInfos[i].gameObject.SetActive(false);
            }
        }
    }
    void Update()
    {
    }
}
