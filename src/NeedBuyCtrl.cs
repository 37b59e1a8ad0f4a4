/*
 * Shows text 532 with line changing turned on. The buy button shows text 970 through
 * GlobalTextMaster, and quit deactivates this GameObject.
 */
using UnityEngine;

public class NeedBuyCtrl : MonoBehaviour {

    public UIButton buyButton;

    
    public UIButton quitButton;

    public TextChangeLine text;

    // Use this for initialization
	void Start () {

        text.originalWord = TextManager.Instance.GetString(532);
        text.isChangeLine = true;
        buyButton.SetValueChangedDelegate(BuyButtonClick);
        quitButton.SetValueChangedDelegate(QuitButtonClick);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    #region 购买倍攻卷点击
    /// <summary>
    /// Only shows a message; no purchase request is built here.
    /// </summary>
    public void BuyButtonClick(IUIObject obj)
    {
        GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(970), true);
    }
    #endregion

    #region 退出
    public void QuitButtonClick(IUIObject obj)
    {
        // Deactivates the panel rather than destroying it.
        gameObject.SetActive(false);
    }
    #endregion
}
