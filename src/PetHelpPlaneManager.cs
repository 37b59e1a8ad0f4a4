/*
 * Shows one of three help tips, chosen by PetAttribute.packageType, and closes itself through its
 * ShowBoxActions when the close button is clicked.
 */
using UnityEngine;

public class PetHelpPlaneManager : MonoBehaviour 
{
	public GameObject developTips;
	public GameObject advancePetTips;
	public GameObject advancePropTips;

	public UIButton btnClose;

	// Use this for initialization
	void Start () 
	{
		// SetData runs in both Start and OnEnable, so reopening the panel picks up a changed
		// packageType.
		SetData();
	}

    private void OnEnable()
    {
        SetData();
    }

    private void SetData()
    {
        // 0 shows the develop tips, 1 the advance-pet tips and 2 the advance-prop tips. Any other
        // value leaves all three as they were.
        switch (PetAttribute.packageType)
        {
            case 0:
                developTips.SetActive(true);
                advancePetTips.SetActive(false);
                advancePropTips.SetActive(false);
                break;
            case 1:
                developTips.SetActive(false);
                advancePetTips.SetActive(true);
                advancePropTips.SetActive(false);
                break;
            case 2:
                developTips.SetActive(false);
                advancePetTips.SetActive(false);
                advancePropTips.SetActive(true);
                break;
            default:
                break;
        }

        btnClose.SetValueChangedDelegate(OnCloseClick);
    }
	
	// Update is called once per frame
	void Update () 
	{
	
	}

    /// <summary>
    /// 点击便捷界面关闭
    /// </summary>
    /// <param name="obj"></param>
    private void OnCloseClick(IUIObject obj)
    {
        this.gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
    }
}
