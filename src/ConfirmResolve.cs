/*
 * Confirmation box for a resolve action: SetData stores one of three possible owners and sets the
 * prompt text. The confirm button closes the box and forwards the action to that owner's
 * ResolveOnclick, while cancel only closes the box.
 */
using UnityEngine;

public class ConfirmResolve : MonoBehaviour {
	public EquipMsgCtrl equipMsgMgr;
	public EquipMsgCtrlStore equipMsgStoreMgr;
	public BoxAwardPlaneCtrl equipMsgLevelMgr;
	public UIButton confirm;
	public UIButton cancel;
	public TextChangeLine text;
	void Start () {
		confirm.SetValueChangedDelegate((obj) => {
			gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
			// Only the first non-null owner is called, in the order listed. If no owner was set,
			// confirm just closes the box.
			if(equipMsgMgr != null)
			{
				equipMsgMgr.ResolveOnclick();
			}
			else if(equipMsgStoreMgr != null)
			{
				equipMsgStoreMgr.ResolveOnclick();
			}
			else if(equipMsgLevelMgr != null)
			{
				equipMsgLevelMgr.ResolveOnclick();
			}
		});
		cancel.SetValueChangedDelegate((obj) => {
			gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
		});
	}
	
	public void SetData(EquipMsgCtrl mgr)
	{
		equipMsgMgr = mgr;
		text.originalWord = TextManager.Instance.GetString(927);
		text.isChangeLine = true;
	}
	
	public void SetData(EquipMsgCtrlStore mgr)
	{
		equipMsgStoreMgr = mgr;
		text.originalWord = TextManager.Instance.GetString(927);
		text.isChangeLine = true;
	}
	
	public void SetData(BoxAwardPlaneCtrl mgr)
	{
		equipMsgLevelMgr = mgr;
		text.originalWord = TextManager.Instance.GetString(927);
		text.isChangeLine = true;
	}
}
