/*
 * Fills one reward row from an award record and wires its claim button to the manager. The button
 * disables itself on click and calls ClickGetReward with the row index. The manager's reply then
 * calls GetReward to show the claimed mark, or GetRewardFalse to bring the button back.
 */
using UnityEngine;

public class DragonLairRewardItem : MonoBehaviour
{
	public GameObject dragonLairLevel1;
	public GameObject dragonLairLevel2;
	public GameObject dragonLairLevel3;
	public TextMesh playerName;
	public TextMesh playerNum;
	public TextMesh bloodNum;
	public TextMesh rewardNum;
	public TextMesh hurtPlayerName;
	public UIButton BtnGetReward;
	public GameObject gettedReward;

	public void SetData(SDrangonAwardInfo dragonAwardInfo,DragonLairManager manager,int index)
	{
		// Levels 1 to 3 turn on the matching badge; any other value shows none.
		switch((int)dragonAwardInfo.m_unDrangonLevel){
		case 1:
			dragonLairLevel1.SetActive(true);
			break;
		case 2:
			dragonLairLevel2.SetActive(true);
			break;
		case 3:
			dragonLairLevel3.SetActive(true);
			break;
		}

		playerName.text = dragonAwardInfo.m_szPlayerName;
		playerNum.text = dragonAwardInfo.m_unPeopleNum.ToString();
		bloodNum.text = dragonAwardInfo.m_unHurtValue.ToString();
		rewardNum.text = dragonAwardInfo.m_unDrangonNum.ToString();
		hurtPlayerName.text = "(" + dragonAwardInfo.m_szHurtPlayerName + ")";

		// State 1 means already claimed: the button is hidden and the claimed mark is left as is.
		if (dragonAwardInfo.m_uState == 1) {
			BtnGetReward.gameObject.SetActive(false);
		} else {
			gettedReward.SetActive(false);
			BtnGetReward.SetValueChangedDelegate(delegate(IUIObject io){
				BtnGetReward.SetControlState(UIButton.CONTROL_STATE.DISABLED);
				manager.ClickGetReward(index);
			});
		}
	}

	public void GetReward()
	{
		BtnGetReward.gameObject.SetActive(false);
		gettedReward.SetActive(true);
	}

	public void GetRewardFalse ()
	{
		MusicCtrl1.Instance.PlayButtonSound();
		BtnGetReward.SetControlState(UIButton.CONTROL_STATE.ACTIVE);
	}
}
