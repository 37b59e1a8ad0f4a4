using UnityEngine;

/// <summary>
/// Battle HP of the four places (player 1 and 2, enemy 1 and 2). CombatDataManager sets the full
/// HP fields (player1HP ...); the Show*HP calls set the current HP and draw the bars. A place whose
/// HP reaches 0 dies through CombatAnimationManager.Death. The *HitNum fields hold the damage a
/// place has stored for its next attack, shown on its hit counter.
/// </summary>
public class HPCtrl : MonoBehaviour
{
    public NewGameRunTimeCtrl gameRunTimeCtrl;
    public BallManager ballManager;
    public GoldCtrl goldCtrl;

    public int player1HP, player2HP, enemy1HP, enemy2HP;
    public int currentPlayer1HP, currentPlayer2HP;
    private int currentEnemy1HP, currentEnemy2HP;

    public int player1HitNum, player2HitNum, enemy1HitNum, enemy2HitNum;
    /// <summary>
    /// All damage dealt to enemy 1 in this battle, reported with the result.
    /// </summary>
    public uint enemy1TotalHitNum;

    public NumCtrl player1hitNumCtrl, player2hitNumCtrl, enemy1hitNumCtrl, enemy2hitNumCtrl;

    public TextMesh player1HPText, player2HPText, enemy1HPText, enemy2HPText;
    public Transform player1HPBar, player2HPBar, enemy1HPBar, enemy2HPBar;

    private bool isGetBossHP = true;

    void Start()
    {
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_BossBloodRelt>(CMsg_GTC_BossBloodReltCallBack));
        HidePlayer1HitNum();
        HidePlayer2HitNum();
        HideEnemy1HitNum();
        HideEnemy2HitNum();
    }

    void OnDestroy()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_BossBloodRelt>(CMsg_GTC_BossBloodReltCallBack));
    }

    #region 显示血量
    /// <summary>
    /// Shows curHP against the full HP field. hp is the role's HP and stands in for the full HP
    /// while the field is unset.
    /// </summary>
    public void ShowPlayer1HP(int hp, float curHP)
    {
        currentPlayer1HP = ShowHP(ref player1HP, hp, curHP, player1HPText, player1HPBar);
    }

    public void ShowPlayer2HP(int hp, float curHP)
    {
        currentPlayer2HP = ShowHP(ref player2HP, hp, curHP, player2HPText, player2HPBar);
    }

    public void ShowEnemy1HP(int hp, float curHP)
    {
        currentEnemy1HP = ShowHP(ref enemy1HP, hp, curHP, enemy1HPText, enemy1HPBar);
    }

    public void ShowEnemy2HP(int hp, float curHP)
    {
        currentEnemy2HP = ShowHP(ref enemy2HP, hp, curHP, enemy2HPText, enemy2HPBar);
    }

    int ShowHP(ref int total, int hp, float curHP, TextMesh text, Transform bar)
    {
        if (total <= 0)
        {
            total = hp;
        }
        int cur = System.Math.Min(System.Math.Max((int)curHP, 0), System.Math.Max(total, 0));
        if (text != null)
        {
            text.text = cur + "/" + total;
        }
        if (bar != null)
        {
            Vector3 scale = bar.localScale;
            scale.x = total > 0 ? (float)cur / total : 0f;
            bar.localScale = scale;
        }
        return cur;
    }
    #endregion

    #region 加血减血
    public void Player1DelHP(int num)
    {
        if (DelHP(ref currentPlayer1HP, num) > 0)
        {
            ShowPlayer1HP(player1HP, currentPlayer1HP);
            CheckDeath(currentPlayer1HP, NewRoleCtrl.Role.Player1);
        }
    }

    public void Player2DelHP(int num)
    {
        if (DelHP(ref currentPlayer2HP, num) > 0)
        {
            ShowPlayer2HP(player2HP, currentPlayer2HP);
            CheckDeath(currentPlayer2HP, NewRoleCtrl.Role.Player2);
        }
    }

    /// <summary>
    /// Returns the damage actually taken, at most the HP that was left; gold is paid on it.
    /// </summary>
    public int Enemy1DelHP(int num)
    {
        int dealt = DelHP(ref currentEnemy1HP, num);
        if (dealt > 0)
        {
            enemy1TotalHitNum += (uint)dealt;
            ShowEnemy1HP(enemy1HP, currentEnemy1HP);
            CheckDeath(currentEnemy1HP, NewRoleCtrl.Role.Enemy1);
        }
        return dealt;
    }

    public int Enemy2DelHP(int num)
    {
        int dealt = DelHP(ref currentEnemy2HP, num);
        if (dealt > 0)
        {
            ShowEnemy2HP(enemy2HP, currentEnemy2HP);
            CheckDeath(currentEnemy2HP, NewRoleCtrl.Role.Enemy2);
        }
        return dealt;
    }

    int DelHP(ref int cur, int num)
    {
        if (cur <= 0 || num <= 0)
        {
            return 0;
        }
        int dealt = System.Math.Min(num, cur);
        cur -= dealt;
        return dealt;
    }

    /// <summary>
    /// The boss's HP lives on the server: it never dies from local damage, only from a boss HP
    /// reply of 0.
    /// </summary>
    void CheckDeath(int cur, NewRoleCtrl.Role role)
    {
        if (cur > 0)
        {
            return;
        }
        bool isEnemy = role == NewRoleCtrl.Role.Enemy1 || role == NewRoleCtrl.Role.Enemy2;
        if (isEnemy && BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
        {
            return;
        }
        gameRunTimeCtrl.combatAnimationManager.Death(role);
    }

    /// <summary>
    /// A dead place is not healed; heals stop at the full HP.
    /// </summary>
    public void AddPlayer1HP(int num)
    {
        if (currentPlayer1HP > 0 && num > 0)
            ShowPlayer1HP(player1HP, currentPlayer1HP + num);
    }

    public void AddPlayer2HP(int num)
    {
        if (currentPlayer2HP > 0 && num > 0)
            ShowPlayer2HP(player2HP, currentPlayer2HP + num);
    }

    public void AddEnemy1HP(int num)
    {
        if (currentEnemy1HP > 0 && num > 0)
            ShowEnemy1HP(enemy1HP, currentEnemy1HP + num);
    }

    public void AddEnemy2HP(int num)
    {
        if (currentEnemy2HP > 0 && num > 0)
            ShowEnemy2HP(enemy2HP, currentEnemy2HP + num);
    }

    /// <summary>
    /// Heal cards 4, 5 and 6 restore 10, 20 or 30 percent of full HP per ball colour level
    /// (skillNum 1 to 3), raised by the combo bonus num in percent. Both players are healed;
    /// players revived just before start from 0.
    /// </summary>
    public void AddHPByCard(int cardID, int skillNum, int num)
    {
        int percent = (cardID - 3) * 10 * System.Math.Max(skillNum, 1) * (100 + num) / 100;
        CombatDataManager data = gameRunTimeCtrl.combatDataManager;
        if (data.player1 != null && !data.player1.isDeath)
        {
            ShowPlayer1HP(player1HP, currentPlayer1HP + player1HP * percent / 100);
        }
        if (data.player2 != null && !data.player2.isDeath)
        {
            ShowPlayer2HP(player2HP, currentPlayer2HP + player2HP * percent / 100);
        }
    }

    /// <summary>
    /// Share of the enemies' full HP still left, 0 to 100.
    /// </summary>
    public uint CurrentEnemyHPPercentage()
    {
        bool hasEnemy2 = gameRunTimeCtrl.combatDataManager.enemy2 != null;
        long total = enemy1HP + (hasEnemy2 ? enemy2HP : 0);
        long cur = currentEnemy1HP + (hasEnemy2 ? currentEnemy2HP : 0);
        if (total <= 0)
        {
            return 0;
        }
        return (uint)(cur * 100 / total);
    }
    #endregion

    #region 攻击数值
    public void ShowPlayer1HitNum(int num) { player1HitNum = num; ShowHitNum(player1hitNumCtrl, num); }
    public void ShowPlayer2HitNum(int num) { player2HitNum = num; ShowHitNum(player2hitNumCtrl, num); }
    public void ShowEnemy1HitNum(int num) { enemy1HitNum = num; ShowHitNum(enemy1hitNumCtrl, num); }
    public void ShowEnemy2HitNum(int num) { enemy2HitNum = num; ShowHitNum(enemy2hitNumCtrl, num); }

    public void HidePlayer1HitNum() { player1hitNumCtrl.gameObject.SetActive(false); }
    public void HidePlayer2HitNum() { player2hitNumCtrl.gameObject.SetActive(false); }
    public void HideEnemy1HitNum() { enemy1hitNumCtrl.gameObject.SetActive(false); }
    public void HideEnemy2HitNum() { enemy2hitNumCtrl.gameObject.SetActive(false); }

    /// <summary>
    /// An active counter is what lets CombatAnimationManager start that side's attack.
    /// </summary>
    void ShowHitNum(NumCtrl ctrl, int num)
    {
        ctrl.gameObject.SetActive(true);
        ctrl.num = num.ToString();
        ctrl.ShowText();
    }
    #endregion

    #region 世界boss血量
    /// <summary>
    /// Polls the boss HP every 3 seconds until it reaches 0.
    /// </summary>
    public void StartGetBossHP()
    {
        if (!IsInvoking("GetBossHP"))
        {
            InvokeRepeating("GetBossHP", 0f, 3f);
        }
    }

    /// <summary>
    /// Only one request is in flight at a time; the reply allows the next.
    /// </summary>
    public void GetBossHP()
    {
        if (isGetBossHP)
        {
            isGetBossHP = false;
            NetworkMaster.Instance.SendMsg(new CMsg_CTG_BossBloodReq());
        }
    }

    void CMsg_GTC_BossBloodReltCallBack(string peerId, CMsg_GTC_BossBloodRelt message)
    {
        isGetBossHP = true;
        ShowEnemy1HP(enemy1HP, message.m_sBossHP);
        if (message.m_sBossHP == 0)
        {
            CancelInvoke("GetBossHP");
            if (gameRunTimeCtrl.combatDataManager.enemy1 != null && !gameRunTimeCtrl.combatDataManager.enemy1.isDeath)
            {
                gameRunTimeCtrl.combatAnimationManager.Death(NewRoleCtrl.Role.Enemy1);
            }
            if (gameRunTimeCtrl.planesManager.bossCtrl != null)
            {
                gameRunTimeCtrl.planesManager.bossCtrl.gameObject.SetActive(true);
                gameRunTimeCtrl.planesManager.bossCtrl.EndBoss();
            }
        }
    }
    #endregion
}
