/*
 * Confirmation box that sends its plunder click back to the ResultLook page that created it, and
 * closes itself through ShowBoxActions on cancel; ResultLookMgr must be set before a plunder
 * click.
 */
using UnityEngine;

public class PlunderProtect : MonoBehaviour
{
	[SerializeField, HideInInspector]
	public TextChangeLine text;

	[SerializeField, HideInInspector]
	public UIButton plunderBtn;

	[SerializeField, HideInInspector]
	public UIButton cancelBtn;

	private ResultLook resultLookMgr;

	public ResultLook ResultLookMgr
	{
		get
		{
			return this.resultLookMgr;
		}
		set
		{
			this.resultLookMgr = value;
		}
	}

	private void Start()
	{
		this.plunderBtn.SetValueChangedDelegate(delegate(IUIObject obj)
		{
			this.ResultLookMgr.RequestPlunder();
		});
		this.cancelBtn.SetValueChangedDelegate(delegate(IUIObject obj)
		{
			base.gameObject.GetComponent<ShowBoxActions>().CloseBox(base.gameObject);
		});
	}

	private void Update()
	{
	}
}
