/*
 * Fills the left compose panel for one piece of equipment: name, type, level, stars and quality,
 * base attack and HP with any enhancement bonus, and a preview of those values at the next
 * quality. Awake calls Init so every text is blank and every marker hidden before any item is
 * shown. ShowEquip reads the equipment, compose-ratio and enhancement tables from DataManager,
 * then calls SetQuality to colour and label the current and next quality. SynchronousEquipData
 * separately refreshes the three slots that show what the player is wearing.
 */
using UnityEngine;

public class EquipComposePlane1Ctrl : MonoBehaviour {

	public EquipComposeCtrl equipComPoseCtrl;

	public TextMesh name;
	
	public TextMesh type;
	
	public TextMesh quality;
	
	public TextMesh level;
	
	public TextMesh quality1;

	public TextMesh quality2;

	public TextMesh attack1;

	public TextMesh attack2;

	public TextMesh attack3;
	
	public TextMesh attack4;
	
	public TextMesh hp1;

	public TextMesh hp2;
	
	public TextMesh hp3;
	
	public TextMesh hp4;
	
	public CurrentEquipCtrl curWeapon;
	
	public CurrentEquipCtrl curClothes;
	
	public CurrentEquipCtrl curAccessories;
	
	public EquipShowStar showStar;

	public CurrentEquipCtrl currentEquipCtrl;
	
	public TextColorCtrl nameColor;
	
	public TextColorCtrl qualityColor;
	
	public TextColorCtrl qualityColor1;
	
	public TextColorCtrl qualityColor2;
	
	public TextColorCtrl levelColor;
	
	public GameObject picUp1;
	
	public GameObject picUp2;
	
	public GameObject picUp3;

	public GameObject used;

	public GameObject msgText;
	
	/// <summary>
	/// Colours passed to TextColorCtrl.SetColor. Channels are written in 0–255 and divided by 255
	/// to fit Unity's 0–1 range.
	/// </summary>
	private Color red = Color.red;
	private Color normal = Color.white;
	private Color gray = Color.white;
	private Color green = new Color(58f/255f, 172f/255f, 2f/255f, 1f);
	private Color blue = new Color(55f/255f, 90f/255f, 241/255f, 1f);
	private Color purple = new Color(184f/255f, 32f/255f, 207f/255f, 1f);
	private Color gold = new Color(233f/255f, 129f/255f, 17f/255f, 1f);
	private Color intensifyColor = new Color(96f/255f, 241f/255f, 39f/255f, 1f);

	// Use this for initialization
	void Awake () {
		Init();
	}

	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Clears every stat and quality text and hides the arrows, the preview item and the used
	/// marker, so no values from an earlier item remain.
	/// </summary>
	public void Init()
	{
		name.text = string.Empty;
		type.text = string.Empty;
		quality.text = string.Empty;
		quality1.text = string.Empty;
		level.text = string.Empty;
		quality2.text = string.Empty;
		attack1.text = string.Empty;
		attack2.text = string.Empty;
		attack3.text = string.Empty;
		attack4.text = string.Empty;
		hp1.text = string.Empty;
		hp2.text = string.Empty;
		hp3.text = string.Empty;
		hp4.text = string.Empty;
		picUp1.SetActive(false);
		picUp2.SetActive(false);
		picUp3.SetActive(false);
		currentEquipCtrl.HideCurrentEquip();
		used.SetActive(false);
	}
	
	public void SynchronousEquipData()
	{
		// Redraws the three equipped-slot views from PlayerDataCtrl's current weapon, clothes and
		// accessories.
		curWeapon.ShowCurrentEquip(PlayerDataCtrl.Instance.curWeapon);
		curClothes.ShowCurrentEquip(PlayerDataCtrl.Instance.curClothes);
		curAccessories.ShowCurrentEquip(PlayerDataCtrl.Instance.curAccessories);
	}
	
	public void ShowEquip(SEquipItem equipData)
	{
		// The used marker shows when the item's m_uID equals the ID in any of the player's three
		// equipped slots.
		if(equipData.m_uID == PlayerDataCtrl.Instance.curWeapon.m_uID
		|| equipData.m_uID == PlayerDataCtrl.Instance.curClothes.m_uID
		|| equipData.m_uID == PlayerDataCtrl.Instance.curAccessories.m_uID)
		{
			used.SetActive(true);
		}
		else
		{
			used.SetActive(false);
		}
		currentEquipCtrl.ShowCurrentEquip(equipData);
		EquipPropertyTemplate equipTable = DataManager.GetEquipData(equipData.m_unItemID);
		name.text = TextManager.Instance.GetString((int)equipTable.EquipName);
		// ItemType 1, 2 and 3 each pick a type label. Any other value leaves the type text as it
		// was.
		switch(equipTable.ItemType)
		{
		case 1:
			type.text = TextManager.Instance.GetString(645);
			break;
		case 2:
			type.text = TextManager.Instance.GetString(646);
			break;
		case 3:
			type.text = TextManager.Instance.GetString(647);
			break;
		}
		// Level text turns red only when the item's level is above the player's level; an equal
		// level stays normal.
		if(equipData.m_ItemLevel > PlayerDataCtrl.Instance.m_unLevel)
		{
			levelColor.SetColor(red);
		}
		else
		{
			levelColor.SetColor(normal);
		}
		level.text = equipData.m_ItemLevel.ToString();
		showStar.ShowStar(equipData.m_Star);
		// Ratios for the current quality and the one above it; the preview scales stats by
		// next/current. For example, attack 100 with Num 10 and then 15 gives 100/10*15 = 150,
		// before floatData is added and the result is truncated.
		EquipComposeNumTemplate tableAddNum1 = DataManager.GetEquipComposeNumData(equipData.m_uQuality);
		EquipComposeNumTemplate tableAddNum2 = DataManager.GetEquipComposeNumData(equipData.m_uQuality+1u);
		int temp = (int)equipData.m_ItemAttack;
		attack1.text = temp.ToString();
		temp = (int)equipData.m_ItemBlood;
		hp1.text = temp.ToString();
		// Enhancement level 0 shows no bonus at all.
		if(equipData.m_ItemLevelEx == 0)
		{
			attack2.text = string.Empty;
			hp2.text = string.Empty;
		}
		else
		{
			EquipInhanceTemplate tableLevelEx = DataManager.GetEquipEnhanceData(equipData.m_ItemLevelEx);
			// Bonus is the base stat times (levelNum - 1) plus floatData, truncated by the int
			// cast. For example, attack 200 with levelNum 1.25 gives 50, shown as +50. A negative
			// result blanks the text, while 0 still shows +0.
			temp = (int)(equipData.m_ItemAttack*(tableLevelEx.levelNum - 1.0f) + PlayerDataCtrl.Instance.floatData);
			if(temp >= 0)
			{
				attack2.text = "+" + temp.ToString();
			}
			else
			{
				attack2.text = string.Empty;
			}
			temp = (int)(equipData.m_ItemBlood*(tableLevelEx.levelNum - 1.0f) + PlayerDataCtrl.Instance.floatData);
			if(temp >= 0)
			{
				hp2.text = "+" + temp.ToString();
			}
			else
			{
				hp2.text = string.Empty;
			}
		}
		// Below quality 5 the next-quality preview and its arrows are shown. At quality 5 and
		// above the else branch hides all of them.
		if(equipData.m_uQuality < 5)
		{
			picUp1.SetActive(true);
			picUp2.SetActive(true);
			picUp3.SetActive(true);
			attack3.gameObject.SetActive(true);
			hp3.gameObject.SetActive(true);
			attack4.gameObject.SetActive(true);
			hp4.gameObject.SetActive(true);
			quality2.gameObject.SetActive(true);
			temp = (int)((float)equipData.m_ItemAttack/tableAddNum1.Num*tableAddNum2.Num + PlayerDataCtrl.Instance.floatData);
			// Unlike the current bonus, a preview of 0 counts as nothing to show and also hides
			// the matching arrow (picUp2 for attack, picUp3 for HP).
			if(temp > 0)
			{
				attack3.text = temp.ToString();
			}
			else
			{
				attack3.text = string.Empty;
				picUp2.SetActive(false);
			}
			temp = (int)((float)equipData.m_ItemBlood/tableAddNum1.Num*tableAddNum2.Num + PlayerDataCtrl.Instance.floatData);
			if(temp > 0)
			{
				hp3.text = temp.ToString();
			}
			else
			{
				hp3.text = string.Empty;
				picUp3.SetActive(false);
			}
			if(equipData.m_ItemLevelEx == 0)
			{
				attack4.text = string.Empty;
				hp4.text = string.Empty;
			}
			else
			{
				EquipInhanceTemplate tableLevelEx = DataManager.GetEquipEnhanceData(equipData.m_ItemLevelEx);
				// The enhanced preview uses the scaled stat times (levelNum - 1). When it is
				// positive, the text is set to "+?" rather than to the computed number.
				temp = (int)((float)equipData.m_ItemAttack/tableAddNum1.Num*tableAddNum2.Num*(tableLevelEx.levelNum - 1.0f) + PlayerDataCtrl.Instance.floatData);
				if(temp > 0)
				{
					attack4.text = "+" + "?";
				}
				else
				{
					// A non-positive enhanced preview also clears attack3 and hides its arrow,
					// even when the base preview above was positive.
					attack3.text = string.Empty;
					picUp2.SetActive(false);
					attack4.text = string.Empty;
				}
				temp = (int)((float)equipData.m_ItemBlood/tableAddNum1.Num*tableAddNum2.Num*(tableLevelEx.levelNum - 1.0f) + PlayerDataCtrl.Instance.floatData);
				if(temp > 0)
				{
					hp4.text = "+" + "?";
				}
				else
				{
					// Same rule for HP: both HP preview texts and picUp3 are cleared together.
					hp4.text = string.Empty;
					hp3.text = string.Empty;
					picUp3.SetActive(false);
				}
			}
		}
		else
		{
			picUp1.SetActive(false);
			picUp2.SetActive(false);
			picUp3.SetActive(false);
			attack3.gameObject.SetActive(false);
			hp3.gameObject.SetActive(false);
			attack4.gameObject.SetActive(false);
			hp4.gameObject.SetActive(false);
			quality2.gameObject.SetActive(false);
		}
		// SetQuality runs last, so the quality labels and colours follow the item even when the
		// preview is hidden.
		SetQuality(equipData.m_uQuality);
	}
	
	/// <summary>
	/// Each case colours and labels the current quality and labels the next quality using the text
	/// ID one step up. Quality 5 sets no next-quality label, and values outside 1–5 change nothing.
	/// </summary>
	public void SetQuality(int num)
	{
		switch(num)
		{
		case 1:
			nameColor.SetColor(gray);
			qualityColor.SetColor(gray);
			qualityColor1.SetColor(gray);
			quality.text = TextManager.Instance.GetString(636);
			quality1.text = TextManager.Instance.GetString(636);
			qualityColor2.SetColor(green);
			quality2.text = TextManager.Instance.GetString(637);
			break;
		case 2:
			nameColor.SetColor(green);
			qualityColor.SetColor(green);
			quality.text = TextManager.Instance.GetString(637);
			qualityColor1.SetColor(green);
			quality1.text = TextManager.Instance.GetString(637);
			qualityColor2.SetColor(blue);
			quality2.text = TextManager.Instance.GetString(638);
			break;
		case 3:
			nameColor.SetColor(blue);
			qualityColor.SetColor(blue);
			quality.text = TextManager.Instance.GetString(638);
			qualityColor1.SetColor(blue);
			quality1.text = TextManager.Instance.GetString(638);
			qualityColor2.SetColor(purple);
			quality2.text = TextManager.Instance.GetString(639);
			break;
		case 4:
			nameColor.SetColor(purple);
			qualityColor.SetColor(purple);
			quality.text = TextManager.Instance.GetString(639);
			qualityColor1.SetColor(purple);
			quality1.text = TextManager.Instance.GetString(639);
			qualityColor2.SetColor(gold);
			quality2.text = TextManager.Instance.GetString(640);
			break;
		case 5:
			nameColor.SetColor(gold);
			qualityColor.SetColor(gold);
			quality.text = TextManager.Instance.GetString(640);
			qualityColor1.SetColor(gold);
			quality1.text = TextManager.Instance.GetString(640);
			Debuger.Deb.Log("设置了合成后的品质");
			break;
		}
	}
}
