/*
 * A quit-confirmation dialog. Confirming ends the run: refine mode shows the refine end panel, and
 * other modes lose at once. Cancelling restarts the ball. Both buttons close the dialog through
 * ShowBoxActions. gameRunTimeCtrl is not set here, so it must be assigned before a button is
 * clicked.
 */
using UnityEngine;

public class QuitPlaneCtrl : MonoBehaviour 
{
	public TextChangeLine text;
	public UIButton trueButton;
	public UIButton falseButton;

	public NewGameRunTimeCtrl gameRunTimeCtrl;
	void Start () 
	{
		text.originalWord = "       " + TextManager.Instance.GetString(602);
		text.isChangeLine = true;
		trueButton.SetValueChangedDelegate(TrueButtonClick);
		falseButton.SetValueChangedDelegate(FalseButtonClick);
	}

	void Update () 
	{

	}

	public void TrueButtonClick(IUIObject obj)
	{
	    if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine)
	    {
	        gameRunTimeCtrl.ShowRefineEndPlane();
	    }
	    else
		{
	        gameRunTimeCtrl.ImmediateLose();   
		}
	    gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
	}

	public void FalseButtonClick(IUIObject obj)
	{
        gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
        gameRunTimeCtrl.ballManager.ReStartBall();
	}
}
