using UnityEngine;

/// <summary>
/// List entry for one item id. It shows how many are owned and enables its use button only when
/// that count is above zero.
/// </summary>
public class MianZhanItemCtrl : MonoBehaviour
{
    public int id;

    public UIListItem item;
    public FastPayCtrl fastPayCtrl;

    public TextMesh numText;

    public bool isDefault;

    public UIButton UseBtn;
	
	//面板上的所有元素．
	public UIPicture[] selPics;   


    // Use this for initialization
    void Start()
    {
        item.SetValueChangedDelegate(ItemClick);
        int num = PlayerDataCtrl.Instance.GetItemCountByID(id);
        numText.text = num.ToString();

        if (isDefault)
        {
            CtrlUseBtn();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The owned count is read again every frame so the label follows purchases and uses, and
        // the selected entry's use button follows a change of it.
        int num = PlayerDataCtrl.Instance.GetItemCountByID(id);
        bool changed = numText.text != num.ToString();
        numText.text = num.ToString();
        if (changed && fastPayCtrl.currentChooseID == id)
        {
            CtrlUseBtn();
        }

        // A default entry is set to ACTIVE on its first Update only.
        if (isDefault)
        {
            //只做一次计算
            isDefault = false;

            UIListItem uiListItem = this.GetComponent<UIListItem>();
            uiListItem.SetControlState(UIButton.CONTROL_STATE.ACTIVE);
        }
    }

    public void ItemClick(IUIObject obj)
    {
        fastPayCtrl.SetCurrentChooseID(id);

		Selected();//界面选择事件.
		
        CtrlUseBtn();
    }

    /// <summary>
    /// 是否让使用按钮有效
    /// </summary>
    public void CtrlUseBtn()
    {
        // Parses the count from the label, so the label must hold a plain integer, as Start and
        // Update write.
        if (int.Parse(numText.text) <= 0)
        {
            UseBtn.SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }
        else
        {
            UseBtn.SetControlState(UIButton.CONTROL_STATE.NORMAL);
        }
    }
	
	/// <summary>
	///    界面中的每个道具的选择效果．
	/// </summary>
	public void Selected()
	{
		for(int i=0;i<selPics.Length;i++)
		{
			if(selPics[i].gameObject.name==this.gameObject.name)
			{
				selPics[i].gameObject.SetActive(true);
			}
			else
			{
				selPics[i].gameObject.SetActive(false);
			}
		}
	}
}
