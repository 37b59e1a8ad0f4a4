using UnityEngine;

/// <summary>
/// Battle panel shown when the gold for the next ball is short. Buy opens the quick buy for gold
/// (item 8001) for the shortfall; whatever the server then adds to the stored gold is handed to
/// the battle. Either way the panel closes and the ball starts again.
/// </summary>
public class BuyGoldCtrl : MonoBehaviour
{
    public NewGameRunTimeCtrl gameRunTimeCtrl;
    public TextMesh needGold;
    public UIButton btnBuy;
    public UIButton btnCancel;

    private int lackGold;
    private int goldBefore;

    void Start()
    {
        GoldCtrl gold = gameRunTimeCtrl.goldCtrl;
        lackGold = gold.goldSkills[gameRunTimeCtrl.ballManager.chooseSkill - 1] - gold.CurGold();
        if (lackGold < 1)
        {
            lackGold = 1;
        }
        needGold.text = lackGold.ToString();
        btnBuy.SetValueChangedDelegate(BuyClick);
        btnCancel.SetValueChangedDelegate(CancelClick);
    }

    void BuyClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        goldBefore = PlayerDataCtrl.Instance.m_unGold;
        NetworkShowCtrl.instance.ShowFastBuyCommon(8001, lackGold).buyAfterHandler = AfterBuy;
        gameObject.SetActive(false);
    }

    void AfterBuy()
    {
        gameRunTimeCtrl.BuyGold(PlayerDataCtrl.Instance.m_unGold - goldBefore);
        Destroy(gameObject);
    }

    void CancelClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        gameRunTimeCtrl.ballManager.ReStartBall();
        Destroy(gameObject);
    }
}
