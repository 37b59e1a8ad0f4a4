/*
 * Map treasure box whose name is its integer id. SetBoxState switches it between disabled,
 * clickable (animated) and opened (picture shown, own renderer and collider off). BoxClick sends
 * the parsed id to the MapsCtrl found by tag in Awake.
 */
using UnityEngine;

public class BoxCtrl : MonoBehaviour
{
	public MapsCtrl mapsCtrl;
	public UIButton btn;
	public int state;
	public GameObject pic;
	
	public int id;
     
	void Awake()
	{
		// Awake fills in btn and mapsCtrl, so other components can call Init or SetBoxState from
		// their Start on.
		btn = gameObject.GetComponent<UIButton>();
		pic.renderer.enabled = false;
		btn.SetValueChangedDelegate(BoxClick);
		GameObject go = GameObject.FindGameObjectWithTag("MapsCtrl");
		// Requires an object tagged "MapsCtrl" in the scene, or this line fails.
		mapsCtrl = go.GetComponent<MapsCtrl>();
	}
	
	void Start()
	{
	}

	void Update()
	{
	}

	public void Init()
	{
		// Same as state 0 except that the collider is left alone.
		btn.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		gameObject.GetComponent<Animator>().enabled = false;
		gameObject.renderer.enabled = true;
		pic.renderer.enabled = false;
	}

	public void SetBoxState(int state)
	{
		switch (state)
		{
			case 0:
				btn.SetControlState(UIButton.CONTROL_STATE.DISABLED);
				gameObject.GetComponent<Animator>().enabled = false;
				gameObject.renderer.enabled = true;
				pic.renderer.enabled = false;
				break;
			case 1: //can choose
                // For this one box name below level 5, making it clickable also resets the level-3
                // guide to its start and advances it.
                if (this.gameObject.name == "1001" && PlayerDataCtrl.Instance.m_unLevel < 5)
                {
                    GuiderManager.Instance.guiderStatus = GuiderManager.GuiderStatus.level3;
                    GuiderManager.Instance.guider3Index = 0;
                    GuiderManager.Instance.level3Guider = GuiderManager.Level3Guider.none;
                    GuiderManager.Instance.NextGuider();
                }
				btn.SetControlState(UIButton.CONTROL_STATE.NORMAL);
				gameObject.GetComponent<Animator>().enabled = true;
				gameObject.renderer.enabled = true;
				pic.renderer.enabled = false;
                if (this.collider != null)
                {
                    this.collider.enabled = true;
                }
				break;
			case 2: //open
				btn.SetControlState(UIButton.CONTROL_STATE.DISABLED);
				gameObject.GetComponent<Animator>().enabled = false;
				// Opened: the box's own renderer and collider are turned off and only the picture
				// stays visible.
				gameObject.renderer.enabled = false;
				pic.renderer.enabled = true;
                if (this.collider != null)
                {
                    this.collider.enabled = false;
                }
				break;
		}
	}

	#region 点击宝箱之后,传送宝箱ID
	public void BoxClick(IUIObject obj)
	{
        if (this.gameObject.name == "1001" && PlayerDataCtrl.Instance.m_unLevel < 5)
        {
            GuiderManager.Instance.guiderStatus = GuiderManager.GuiderStatus.level3;
            GuiderManager.Instance.NextGuider();
        }
		// Convert.ToInt32 throws if the object's name is not an integer.
		int id = System.Convert.ToInt32(gameObject.name);
		mapsCtrl.BoxClick(id);
		BoxingDataSeting.Instance.chooseMapBox = true;
	}
	#endregion
}
