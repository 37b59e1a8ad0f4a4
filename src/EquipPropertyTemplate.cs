using UnityEngine;
/// <summary>
/// Item property row. ItemType and EquipType are bytes whose codes are listed in their summaries.
/// </summary>
public class EquipPropertyTemplate
{
	/// <summary>
	/// 装备ID。
	///</summary>
	public uint EquipId;

	/// <summary>
	/// 装备2D名称。
	///</summary>
	public uint EquipName;

	/// <summary>
	/// 装备类型( 1 装备、2消耗品、3宝石、4符文、5图纸、6材料、7宠物、 
    ///8碎片、9龙魂)。
	///</summary>
	public byte ItemType;

	/// <summary>
	/// 装备位
    ///(1武器、2头饰、3胸甲、4护腿、5鞋子、6宝石)。
	///</summary>
	public byte EquipType;

	/// <summary>
	/// 装备等级。
	///</summary>
	public byte Equiplevel;

	/// <summary>
	/// 攻击力。
	///</summary>
	public uint Attack;

	/// <summary>
	/// 血量。
	///</summary>
	public uint Blood;

	/// <summary>
	/// 道具说明。
	///</summary>
	public uint Decribe;

	/// <summary>
	/// 模型。
	///</summary>
	public uint AssetID;

}
