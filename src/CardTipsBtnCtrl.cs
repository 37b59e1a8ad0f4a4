using UnityEngine;

/// <summary>
/// Tip button on a card lane: a tap opens a box describing the lane's card and closes the tip
/// opened last on another lane, so only one is open at a time.
/// </summary>
public class CardTipsBtnCtrl : MonoBehaviour
{
    public CardsMaster cardsMaster;
    public UIButton tipsBtn;
    public GameObject tipsBox;
    public TextMesh tipsText;

    void Start()
    {
        tipsBox.SetActive(false);
        tipsBtn.SetValueChangedDelegate(TipsBtnClick);
    }

    /// <summary>
    /// textID is the text that describes the card.
    /// </summary>
    public void SetTipsText(int textID)
    {
        tipsText.text = TextManager.Instance.GetString(textID);
    }

    void TipsBtnClick(IUIObject obj)
    {
        if (cardsMaster.lastOpenTips != null && cardsMaster.lastOpenTips != this)
        {
            cardsMaster.lastOpenTips.tipsBox.SetActive(false);
        }
        tipsBox.SetActive(!tipsBox.activeSelf);
        cardsMaster.lastOpenTips = tipsBox.activeSelf ? this : null;
    }
}
