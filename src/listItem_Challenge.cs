/*
 * Shows one row of the arena challenge list. UI_Challenge calls SetData after creating the row,
 * which picks the opponent or own-player layout and shows rank badges and race icons. The player's
 * own row also shows the integral for their rank and an award countdown that Update ticks down.
 * The challenge button uses the role ID saved by SetData: it writes the ID into the owning page's
 * m_curChallengeID and sends the challenge request, or opens a CountAddChallenge instance when no
 * attempts are left. The refresh button asks for server time and the arena list again.
 */
using UnityEngine;
using System;

public class listItem_Challenge : MWGUIPageMobile
{
    #region 组件...
    /// <summary>
    /// 图标之一 枚举
    /// </summary>
    public GameObject first, second, third, last;
    /// <summary>
    /// 排名控件
    /// </summary>
    public NumCtrl numCtrl;
    /// <summary>
    /// 排名
    /// </summary>
    public TextMesh m_paimingCount;
    /// <summary>
    /// 挑战按钮
    /// </summary>
    public UIButton m_btnChallenge;
    /// <summary>
    /// 挑战姓名
    /// </summary>
    public TextMesh m_name;
    /// <summary>
    /// 挑战等级
    /// </summary>
    public TextMesh m_lv;
    /// <summary>
    /// 挑战攻击
    /// </summary>
    public TextMesh m_att;
    /// <summary>
    /// 挑战生命
    /// </summary>
    public TextMesh m_life;

    /// <summary>
    /// Head icon prefabs indexed by race minus one, for races 1 to 5.
    /// </summary>
    public UIPicture[] m_headIcon = new UIPicture[5];
    /// <summary>
    /// 职业图标
    /// </summary>
    private UIPicture m_job;
    /// <summary>
    /// 挑战者ID
    /// </summary>
    private int m_uID;
    /// <summary>
    /// 图标之一 位置
    /// </summary>
    public Transform m_jobP;
    /// <summary>
    /// 头像位置
    /// </summary>
    public Transform m_headP;
    /// <summary>
    /// 普通容器
    /// </summary>
    public GameObject m_normal;

    /// <summary>
    /// Job icon prefabs, indexed the same way as m_headIcon.
    /// </summary>
    public UIPicture[] m_jobIcon = new UIPicture[5];
    /// <summary>
    /// 头像图集
    /// </summary>
    private UIPicture m_head;

    /// <summary>
    /// 自己容器
    /// </summary>
    public GameObject m_special;

    /// <summary>
    /// 自己姓名
    /// </summary>
    public TextMesh m_Myname;
    /// <summary>
    /// 自己等级
    /// </summary>
    public TextMesh m_Mylv;
    /// <summary>
    /// 自动刷新按钮
    /// </summary>
    public UIButton m_btnRefresh;
    /// <summary>
    /// 积分
    /// </summary>
    public TextMesh m_JiFen;
    /// <summary>
    /// 积分提外话
    /// </summary>
    public TextMesh m_JiFenText;
    /// <summary>
    /// 刷新时间
    /// </summary>
    public TextMesh m_refreshTime;
    /// <summary>
    /// 刷新时间文字说明
    /// </summary>
    public TextMesh m_refreshText;
    /// <summary>
    /// 补充挑战次数 预制体
    /// </summary>
    public CountAddChallenge m_countAddPre;
    /// <summary>
    /// 补充挑战次数 实例
    /// </summary>
    private CountAddChallenge m_countAdd;
    /// <summary>
    /// 挑战状态
    /// </summary>
    public GameObject m_stateChallenge;
    #endregion

    #region 变量...
    /// <summary>
    /// 开始倒计时
    /// </summary>
    private bool m_bStartTime = false;
    /// <summary>
    /// 时间增量
    /// </summary>
    private float m_timePlus = 0;
    /// <summary>
    /// 保存临时值
    /// </summary>
    private int m_myTime = 0;
    /// <summary>
    /// 开始时间
    /// </summary>
    private int m_startTime = 0;
    #endregion

    #region 组件设置
    /// <summary>
    /// Shown on opponent rows and hidden on the player's own row.
    /// </summary>
    public GameObject m_challengeObj;

    #endregion
    /// <summary>
    /// Set by UI_Challenge when it creates the row; the challenge button writes into it, so it must
    /// be set before a click.
    /// </summary>
    public UI_Challenge m_challengePanel;
    #region Unity回调
    protected override void Start()
    {
        base.Start();

        // A challenge needs at least one attempt; the ID is written to the page before sending, so
        // the result handler can find this opponent's data.
        m_btnChallenge.SetValueChangedDelegate((IUIObject io) => 
        {
            MusicCtrl1.Instance.PlayButtonSound();
            if (PlayerDataCtrl.Instance.m_unChallengeNum > 0)
            {
                CMsg_CTG_ChallegenReq req = new CMsg_CTG_ChallegenReq();
                req.m_unRoleId = (uint)m_uID;
                m_challengePanel.m_curChallengeID = m_uID;
                NetworkManager.GetInstanceGS().SendMsg(req, true);
            }
            else
            {
                // With no attempts left, each click creates a new CountAddChallenge and places it
                // three levels up the hierarchy at a fixed local position.
                m_countAdd = GameObject.Instantiate(m_countAddPre)as CountAddChallenge;
                m_countAdd.transform.parent = this.transform.parent.parent.parent;
                m_countAdd.transform.localPosition = new Vector3( 276.0f, -92.0f, -700.0f);
            }


        });

        // Server time is requested first, so the page can compute the award countdown when the
        // list answer arrives.
        m_btnRefresh.SetValueChangedDelegate((IUIObject io) => 
        {
            MusicCtrl1.Instance.PlayButtonSound();
            CMsg_CTG_ServersTimeReq req1 = new CMsg_CTG_ServersTimeReq();
            NetworkMaster.Instance.SendMsg(req1);
            CMsg_CTG_EnterColiseumReq req = new CMsg_CTG_EnterColiseumReq();
            NetworkMaster.Instance.SendMsg(req);
        });
    }

    /// <summary>
    /// Race 1 to 5 maps to prefab index 0 to 4 for both icons. Icons are created only once, so the
    /// second call from SetData reuses them, and other race values create nothing.
    /// </summary>
    void SetIcon(int id)
    {
        switch (id)
        {
            case 1:
                if (m_job == null)
                {
                    m_job = GameObject.Instantiate(m_jobIcon[0]) as UIPicture;
                }
                if (m_head == null)
                {
                    m_head = GameObject.Instantiate(m_headIcon[0]) as UIPicture;
                }
                break;
            case 2:
                if (m_job == null)
                {
                    m_job = GameObject.Instantiate(m_jobIcon[1]) as UIPicture;
                }
                if (m_head == null)
                {
                    m_head = GameObject.Instantiate(m_headIcon[1]) as UIPicture;
                }
                break;
            case 3:
                if (m_job == null)
                {
                    m_job = GameObject.Instantiate(m_jobIcon[2]) as UIPicture;
                }
                if (m_head == null)
                {
                    m_head = GameObject.Instantiate(m_headIcon[2]) as UIPicture;
                }
                break;
            case 4:
                if (m_job == null)
                {
                    m_job = GameObject.Instantiate(m_jobIcon[3]) as UIPicture;
                }
                if (m_head == null)
                {
                    m_head = GameObject.Instantiate(m_headIcon[3]) as UIPicture;
                }
                break;
            case 5:
                if (m_job == null)
                {
                    m_job = GameObject.Instantiate(m_jobIcon[4]) as UIPicture;
                }
                if (m_head == null)
                {
                    m_head = GameObject.Instantiate(m_headIcon[4]) as UIPicture;
                }
                break;
        }
        // Layer and placement are reapplied on every call and skipped for an icon that was never
        // created.
        if (m_job != null)
        {
            m_job.gameObject.layer = LayerMask.NameToLayer("Challenge");
            m_job.transform.parent = this.transform;
            m_job.transform.position = m_jobP.position;
        }
        if (m_head != null)
        {
            m_head.gameObject.layer = LayerMask.NameToLayer("Challenge");
            m_head.transform.parent = m_headP;
            m_head.transform.localPosition = new Vector3(0, 0, -1);
        }
        
    }
    /// <summary>
    /// 设置Item界面显示状态
    /// </summary>
    /// <param name="bMe">是否为自己</param>
    void SetItemVis(bool bMe,SColiseumPlayerInfo info,int curTime)
    {
        // Opponent rows show name, level, attack, HP and the challenge objects; the player's own
        // row shows the integral, the countdown and a background loaded from Resources.
        if(!bMe)
        {
            m_normal.SetActive(true);
            m_special.SetActive(false);
            m_challengeObj.SetActive(true);
            SetIcon((int)info.m_byRace);
            m_name.text = info.m_szPlayerName;
            m_lv.text = info.m_unRoleLevel .ToString();
            m_att.text = info.m_unRoleAttack .ToString();
            m_life.text = info.m_unRoleHP .ToString();
        }
        else
        {
            m_normal.SetActive(false);
            m_special.SetActive(true);
            m_challengeObj.SetActive(false);
            // Integral for a rank: 100 for ranks above 100, otherwise 600 minus 5 per place below
            // first; for example, rank 1 gives 600, rank 20 gives 505 and rank 100 gives 105.
            if (info.m_unRoleRankNum > 100)
            {
                m_JiFen.text = (100).ToString();
            }
            else
            {
                m_JiFen.text = (600 - (info.m_unRoleRankNum - 1) * 5).ToString();
            }
            // A zero or negative time shows the zero string instead.
            if (curTime > 0)
            {
                m_refreshTime.text = SetTime(curTime);
            }
            else
            {
                m_refreshTime.text = "00:00:00";
            }
            m_Myname.text = info.m_szPlayerName;
            m_Mylv.text = info.m_unRoleLevel .ToString();
            // Each call adds a new background instance, placed 70 units below the row's origin.
            GameObject myBg = GameObject.Instantiate(Resources.Load("Challenge/MyBg"))as GameObject;
            myBg.transform.parent = this.transform;
            myBg.transform.localPosition = new Vector3(0,-70,0);
        }
        // Ranks 1, 2 and 3 turn on their own badge, and every other rank turns on the shared one;
        // badges are only ever activated here.
        if(info.m_unRoleRankNum==1)
        {
            first.SetActive(true);
        }
        else if(info.m_unRoleRankNum == 2)
        {
            second.SetActive(true);
        }
        else if (info.m_unRoleRankNum == 3)
        {
            third.SetActive(true);
        }
        else
        {
            last.SetActive(true);
        }
        numCtrl.num = info.m_unRoleRankNum.ToString();
        numCtrl.ShowText();
    }

    /// <summary>
    /// Same HH:MM:SS formatting as the page's SetTime, without the zero shortcut.
    /// </summary>
    string SetTime(int time)
    {
        return Convert.ToInt16(time % 86400 / 3600).ToString("D2") + ":" + (Convert.ToInt16(time % 86400 % 3600 / 60)).ToString("D2") + ":" + Convert.ToInt16(time % 86400 % 3600 % 60).ToString("D2");
    }
    /// <summary>
    /// 设置按钮状态
    /// </summary>
    /// <param name="bFront">是否为可挑战对象</param>
    void SetBtnState(bool bFront)
    {
        if(bFront)
        {
            m_stateChallenge.SetActive(true);
        }
        else
        {
            m_stateChallenge.SetActive(false);
        }
    }

    /// <summary>
    /// 设置挑战数据
    /// </summary>
    /// <param name="info">挑战数据</param>
    /// <param name="bMe">是否为自己</param>
    /// <param name="bFront">是否为可挑战对象</param>
    public void SetData(SColiseumPlayerInfo info, bool bMe, bool bFront,int curTime)
    {
        // Layout is set first, then the row ID; the countdown starts for every row, and rows with
        // curTime 0 stop it after about one second.
        SetItemVis(bMe,info,curTime);
        SetBtnState(bFront);
        m_uID = (int)info.m_unRoleID;
        SetIcon((int)info.m_byRace);

        m_myTime = 0;
        m_timePlus = m_myTime;
        m_bStartTime = true;
        m_startTime = curTime;
    }

    /// <summary>
    /// Ticks the row's award countdown the same way as the page's Update: the text changes after
    /// each full second, and the countdown stops once remaining whole seconds go below zero.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        if (m_bStartTime)
        {
            m_timePlus += Time.deltaTime;
            if (m_timePlus - m_myTime > 1.0f)
            {
                m_refreshTime.text = SetTime((int)(m_startTime - m_timePlus));
                m_myTime = (int)m_timePlus;
            }
        }
        if ((int)(m_startTime - m_timePlus) < 0)
        {
            m_bStartTime = false;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }


    #endregion
}
