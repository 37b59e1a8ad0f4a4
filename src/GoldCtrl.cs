using UnityEngine;

/// <summary>
/// Battle gold. The gold the player can spend is the stored gold plus what this battle earned
/// minus what it spent; the server settles the totals from the end-of-battle reports, after which
/// ReSet clears them. Dropping a ball costs goldSkills[colour - 1].
/// </summary>
public class GoldCtrl : MonoBehaviour
{
    public NewGameRunTimeCtrl gameRunTimeCtrl;
    public BallManager ballManager;
    public PlanesManager planesManager;
    public CardEffectsCtrl cardEffectCtrl;

    public TextMesh goldNum;            //可用金币
    public NumCtrl addGoldNum;          //增加金币的文字

    /// <summary>
    /// Cost of one ball of colour 1 to 3, set by SkillsCtrl.Init.
    /// </summary>
    public int[] goldSkills = new int[3];

    public int curEnemy1Gold;           //1号位怪物身上的金币
    public int curEnemy2Gold;           //2号位怪物身上的金币

    public int totalUseGold;            //本次花费的金币总数
    public int totalGetBoxGold;         //本次卡片得到的金币总数
    public int totalPlayerHitEnemyGold; //玩家打击敌人获得的金币总数
    public int totalFriendHitEnemyGold; //好友打击敌人获得的金币总数

    void Start()
    {
        ShowGold();
    }

    public int CurGold()
    {
        return PlayerDataCtrl.Instance.m_unGold + totalGetBoxGold + totalPlayerHitEnemyGold - totalUseGold;
    }

    void ShowGold()
    {
        if (goldNum != null)
        {
            goldNum.text = CurGold().ToString();
        }
    }

    void ShowAddGold(int num)
    {
        ShowGold();
        if (addGoldNum != null && num > 0)
        {
            addGoldNum.num = num.ToString();
            addGoldNum.ShowText();
        }
    }

    /// <summary>
    /// Pays for one ball of the given colour. With too little gold nothing is spent and the
    /// buy-gold panel opens (which stops the ball).
    /// </summary>
    public bool DelGoldByBall(int skillNum)
    {
        if (skillNum < 1 || skillNum > goldSkills.Length)
        {
            return false;
        }
        int cost = goldSkills[skillNum - 1];
        if (CurGold() >= cost)
        {
            totalUseGold += cost;
            ShowGold();
            return true;
        }
        planesManager.ShowBuyGoldPlane();
        return false;
    }

    /// <summary>
    /// Gold bought during the battle arrives in PlayerDataCtrl.m_unGold from the server, so it is
    /// only shown here; play then goes on.
    /// </summary>
    public void BuyGold(int num)
    {
        ShowAddGold(num);
        ballManager.ReStartBall();
    }

    /// <summary>
    /// Gold cards 7, 8 and 9 pay back the ball's cost once, twice or five times, raised by the
    /// combo bonus num in percent.
    /// </summary>
    public void CardAddGold(int skillNum, int cardID, int num)
    {
        if (skillNum < 1 || skillNum > goldSkills.Length)
        {
            return;
        }
        int times = cardID == 9 ? 5 : (cardID == 8 ? 2 : 1);
        int gold = goldSkills[skillNum - 1] * times * (100 + num) / 100;
        totalGetBoxGold += gold;
        ShowAddGold(gold);
    }

    /// <summary>
    /// A hit earns the enemy's gold in proportion to the damage: gold * dealt / enemyHP, where
    /// enemyHP is the enemy's full HP.
    /// </summary>
    public void player1HitEnemyAddGold(int dealt, int enemyHP, NewRoleCtrl.Role role)
    {
        int gold = HitGold(dealt, enemyHP, role);
        totalPlayerHitEnemyGold += gold;
        ShowAddGold(gold);
    }

    /// <summary>
    /// Gold from the second fighter is counted apart; it goes to the friend, not to the player.
    /// </summary>
    public void player2HitEnemyAddGold(int dealt, int enemyHP, NewRoleCtrl.Role role)
    {
        totalFriendHitEnemyGold += HitGold(dealt, enemyHP, role);
    }

    int HitGold(int dealt, int enemyHP, NewRoleCtrl.Role role)
    {
        if (enemyHP <= 0 || dealt <= 0)
        {
            return 0;
        }
        int enemyGold = role == NewRoleCtrl.Role.Enemy2 ? curEnemy2Gold : curEnemy1Gold;
        return (int)((long)enemyGold * dealt / enemyHP);
    }

    public void ReSet()
    {
        totalUseGold = 0;
        totalGetBoxGold = 0;
        totalPlayerHitEnemyGold = 0;
        totalFriendHitEnemyGold = 0;
        ShowGold();
    }
}
