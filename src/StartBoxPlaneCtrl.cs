/*
 * Shows the reward panel for a grade reward reply and closes it on the quit button. SetData hides
 * every slot, then fills slots in order: plain awards first, then equipment entries, reusing
 * StartBoxAwordItemCtrl for each.
 */
using System.Collections.Generic;

using UnityEngine;


using Debuger;


public class StartBoxPlaneCtrl : MonoBehaviour {

	#region 公有字段声明

	public UIButton quit;

    public List<StartBoxAwordItemCtrl> items = new List<StartBoxAwordItemCtrl>();
    #endregion

	#region 系统函数
	// Use this for initialization
	void Start () {
        if(quit != null)
        {
            // The quit button is wired in Start, so it works only after the panel object has
            // started.
            quit.SetValueChangedDelegate(QuitClick);
        }
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    #endregion

    #region 界面功能函数

    public void SetData(CMsg_GTC_GetGradeAwardRelt message)
    {
        HideAll();
        int index = 0;

        //道具
        for(int i = 0; i < 3; i++)
        {
            // Up to 3 awards are read, stopping at the first zero ID; they are shown as items with
            // quality 0, so no quality frame appears.
            if(message.m_unAwards[i].m_unAwardID != 0)
            {
                items[index].gameObject.SetActive(true);
                items[index].ShowItemAndText((int)message.m_unAwards[i].m_unAwardID, (int)message.m_unAwards[i].m_unAwardNum, 1, 0);
                index++;
            }
            else
            {
                break;
            }
        }

        //装备
        for (int i = 0; i < 10; i++)
        {
            if (message.m_unEquips[i].m_unAwardID != 0)
            {
                items[index].gameObject.SetActive(true);
                items[index].ShowItemAndText((int)message.m_unEquips[i].m_unAwardID, (int)message.m_unEquips[i].m_unAwardNum, message.m_unEquips[i].m_unType, message.m_unEquips[i].m_uQuality);
                index++;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// 关闭所有奖品展示物件
    /// </summary>
    public void HideAll()
    {
        for(int i = 0 ;i < items.Count; i++)
        {
            items[i].gameObject.SetActive(false);
        }
    }

    public void QuitClick(IUIObject obj)
    {
        // Clearing isShowPlane on the parent's map controller lets MapMove accept swipes again
        // before the box close action runs.
        transform.parent.gameObject.GetComponent<LevelsCtrl>().maps.isShowPlane = false;
        gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
    }
    #endregion
}
