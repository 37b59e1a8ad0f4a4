/*
 * Shows a detail window for one pet. Assigning ItemPetInfo calls SetDisplay, which copies the ID,
 * model ID and name from the item. It then reads the atlas template for that ID to fill the attack
 * and life ranges, description, race and quality icons, quality colours and the obtain-method
 * text, and last it replaces the preview model. The OK button and the background collider both
 * close the window through the ShowBoxActions on the same object.
 */
using UnityEngine;
using System.Collections.Generic;

public class PetInfoDetailed : MonoBehaviour 
{

	/// <summary>
	/// 静态数据：界面上的文本，以及textMesh控件；（每一个数据在信息快比较界面显示的时候都需要赋值）
	/// </summary>
	public TextMesh tmPetName ; //名字；
	public TextMesh tmPetAttack_Up ;//攻击值上限；
	public TextMesh tmPetAttack_Down;//攻击值下限；
	public TextMesh tmPetLife_Up;//生命值上限；
	public TextMesh tmPetLife_Down;//生命值下限；
	public TextMesh tmQualityText;//品质文本
	public TextMesh tmGetMethod;//获得方式文本
    public TextChangeLine tmPetDescribe;
	public UIButton btnBgCollider;
	public UIButton btnOk;
	public Transform petModelAnchor;
    private GameObject petModelTemp;
	/// <summary>
	/// 职业Icon列表（枚举类型）（静态数据） 
	/// 品质Icon列表（数字）
	/// </summary>
	public List<GameObject> jobIconList = new List < GameObject >() ;
	public List<GameObject> qualityIconList = new List < GameObject >(); 
    private Item_PetInfo itemPetInfo;
    private string petDescribe;
    private string petName;
    private int petID;
    private int petModeID;
    private string petModelPath = "Enemy2.0/Preview/";
	/// <summary>
	/// 动态数据:由矿机神宠背包列表传递而过来，当此界面开始显示的时候，这些数据就需要被赋值；
	/// </summary>
	public Item_PetInfo ItemPetInfo
	{
		get
		{
			return itemPetInfo;
		}
		set
		{
			this.itemPetInfo=value;
			
			// Setting this property is what redraws the window, so assigning the same item again
			// redraws it as well.
			SetDisplay(itemPetInfo);
		}
	}


    public string PetDescribe     //文本描述-介绍
    {
        get
        {
            return petDescribe;
        }
        set
        {
            petDescribe = value;
            
            // Setting isChangeLine leaves the line breaking of the text to the TextChangeLine
            // component.
            tmPetDescribe.originalWord = value;
            tmPetDescribe.isChangeLine = true;
        }
    }

    public string PetName     //取名字
    {
        get
        {
            return petName;
        }
        set
        {
            petName = value;
            // The name is written to the label as is; its colour is applied later by
            // SetQualityColor in SetDisplay.
            tmPetName.text = value;
        }
    }

    public int PetID    //设置怪物ID，设置图鉴相关数据的时候需要用到
    {
        get
        {
            return petID;
        }
        set
        {
            petID = value;
        }
    }

    public int PetModeID   //模型ID
    {
        get
        {
            return petModeID;
        }
        set
        {
            petModeID = value;
        }
    }
   

    void Start()
    {
        //设置界面缩放数值为零，以便播放动画；
        transform.localScale = new Vector3(0,0,0);
        btnOk.SetValueChangedDelegate(OkBtnClick);

		btnBgCollider.SetValueChangedDelegate(OkBtnClick);
    }

    private void Update()
    {
    }

    /// <summary>
    /// 确认按钮点击的时候关闭界面；
    /// </summary>
    /// <param name="obj"></param>
    private void OkBtnClick(IUIObject obj)
    {
        CloseDispose();
    }

    private void CloseDispose()
    {
        gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
    }

    /// <summary>
    /// 为静态数据赋值。
    /// </summary>
    /// <param name="info"></param>
	public void SetDisplay(Item_PetInfo info)
    {
        PetID = info.PetID;
        PetModeID = info.PetModeID;
        PetName = info.PetName;
        // The steps below use the template without a null check, so the ID must exist in the atlas
        // table.
        PetAtlasTemplate template = DataManager.GetPetAtlas((uint)this.PetID);

        /// <summary>
		///设置静态数据显示
		///先从mgr中获取对于的静态数据表
		/// 图鉴表是静态数据表：从静态数据获取对应的静态值；
		/// </summary>
        PetDescribe = TextManager.Instance.GetString((int)template.describe);
        tmPetAttack_Down.text = template.attackDown.ToString();
        tmPetAttack_Up.text = template.attackUp.ToString();
        tmPetLife_Down.text = template.hpDown.ToString();
        tmPetLife_Up.text = template.hpUp.ToString();

		//  step：动态死数据的赋值：
		// 对于职业数据和品质数据进行Icon显示数据

        SetJobIcon(template.race);////根据宠物本身人物数据进行赋值；
        SetQuality(template.quality);


        MelreriaTools.SetQualityColor(template.quality,this.tmQualityText , true);
        MelreriaTools.SetQualityColor(template.quality, this.tmPetName, false); 
		
		//  step：动态死数据的赋值：
		/// <summary>
		/// 获取方式数据：动态数据（注意不是静态数据）
		/// </summary>
        tmGetMethod.text = TextManager.Instance.GetString((int)template.DropID);
		
		//模型显示：怪物模型的ID的路径通过怪物图鉴表创建获取；模型赋值最好放在最后，因为放在最后才能保证动画的顺序性
	    if (petModelTemp != null)
        {
            GameObject.Destroy(petModelTemp);
        }

        // The path is built from PetID, not PetModeID; pet 12 loads Enemy2.0/Preview/12.
        petModelTemp = MelreriaTools.IR(petModelPath + PetID, petModelAnchor, petModelAnchor.position);//显示怪物；
    }

	/// <summary>
	///根据职业Id获取对应的职业图片
	/// </summary>
	/// <param name="jobID"></param>
    private void SetJobIcon(int jobID)
    {
        for (int i = 0; i < jobIconList.Count; i++)
        {
            // Element i is active only when i+1 equals the race, so race 1 shows the first icon. A
            // race of 0 or above the list count hides every icon.
            if (( i+1) == jobID)
            {
                jobIconList[i].SetActive(true);
            }
            else
            {
                jobIconList[i].SetActive(false);
            }
        }
    }

	/// <summary>
	///根据品质Id获取对应的品质图片
	/// </summary>
	/// <param name="quality"></param>
    private void SetQuality(int quality)
    {
        for (int i = 0; i < qualityIconList.Count; i++)
        {
            // Uses the same one-based match as SetJobIcon, so quality 3 shows only the third icon.
            if ((i+1) == quality)
            {
                qualityIconList[i].SetActive(true);
            }
            else
            {
                qualityIconList[i].SetActive(false);
            }
        }
    }
}
