/*
 * Wires up the main menu's settings buttons. The settings and SanJiao buttons toggle the container
 * panel, and the collider button hides it. The clause, about and notice buttons open windows at
 * anchors taken from mainMenuCtrl. The container starts hidden.
 */
using UnityEngine;



public class Settings : MonoBehaviour
{

    public UIButton btnSettings;
    public UIButton btnCollider;
    public UIButton btnAbout;
    public UIButton btnNotice;
    public UIButton btnClause;
    public UIButton btnSanJiao;
    public MainMenuCtrl mainMenuCtrl;
    public GameObject container;

    public GameObject clauseWin;

    // Use this for initialization
    void Start()
    {

        btnSettings.SetValueChangedDelegate(OnSettingsClick);
        btnCollider.SetValueChangedDelegate(OnColliderClick);
        btnAbout.SetValueChangedDelegate(OnAbout);
        btnNotice.SetValueChangedDelegate(OnNoticeClick);
        btnClause.SetValueChangedDelegate(OnClauseClick);
        btnSanJiao.SetValueChangedDelegate(OnSettingsClick);


        container.SetActive(false);
      
    }
    

	// Update is called once per frame
	void Update () {
	
	}

    private void OnClauseClick(IUIObject obj) {
        if (clauseWin == null)
        {
            // The clause window is created only on the first click and kept in clauseWin, and
            // later clicks reactivate that same object.
            clauseWin = MelreriaTools.IR(MelreriaTools_PathMgr.ClauseWinPath, mainMenuCtrl.ClauseWinAnchor.parent,
                                                   mainMenuCtrl.ClauseWinAnchor.position);
        }

        else
        {
            clauseWin.SetActive(true);
        }
        
        
    }

    private void OnAbout(IUIObject obj) {

        var clausObj = MelreriaTools.IR(MelreriaTools_PathMgr.AboutWinPath, mainMenuCtrl.AboutWinAnchor.parent,
                                               mainMenuCtrl.AboutWinAnchor.position);
    }

    /// <summary>
    /// 加载noticeWin
    /// </summary>
    /// <param name="obj"></param>
    private void OnNoticeClick(IUIObject obj)
    {
        // Unlike the clause window, a new notice window is requested on every click, and its
        // background is hidden right after it is created.
        GameObject noticeWin = MelreriaTools.IR(MelreriaTools_PathMgr.NoticeWinPath, mainMenuCtrl.NoticeWinAnchor.parent, mainMenuCtrl.NoticeWinAnchor.position);
        
        noticeWin.GetComponent<NoticeInCtrl>().HideBg();
    }

    private void OnColliderClick(IUIObject obj) {
        container.SetActive(false);
    }

    private void OnSettingsClick(IUIObject obj)
    {
        // Toggles on activeSelf, so the same button both opens and closes the panel.
        container.SetActive(!container.activeSelf);
        
    }

}
