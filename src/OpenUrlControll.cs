/*
 * Runs a reward window with two variants. SetData picks the variant by index: 1 shows the ping
 * title and button, 2 the zan ones. It fills three reward slots and the link from the appraise
 * template. By status, it shows either the confirm and cancel buttons (1) or the get-award button
 * (2). Confirm opens the link and sends a PingZan request, and get-award sends a PingZanAward
 * request; both use type 1 for index 1 and type 2 for index 2.
 */
using UnityEngine;

public class OpenUrlControll : MonoBehaviour {

    public GameObject title_zan;
    public GameObject title_ping;
    public GameObject ensure_zan;
    public GameObject ensure_ping;

    public TextChangeLine text;

    public UIButton btn_Ensure;
    public UIButton btn_Cancel;
    public UIButton btn_GetAward;

    public Item_OpenUrl item1;
    public Item_OpenUrl item2;
    public Item_OpenUrl item3;

    private string url_String;

    void Start () {
    
    }

    void OnEnable() {
    
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void CloseURL() {
       gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
    }
       
   public void SetData(uint index ,int status){
       if(index == 1){
           title_zan.SetActive(false);
           ensure_zan.SetActive(false);
           title_ping.SetActive(true);
           ensure_ping.SetActive(true);
           text.originalWord = "评价大礼";
           text.isChangeLine = true;
           SetItems(index);
           // Hidden buttons are rebound to OnBlankClick so a handler from an earlier SetData
           // cannot fire. Status values other than 1 and 2 leave the buttons unchanged.
           if(status == 1){
           btn_Ensure.gameObject.SetActive(true);
           btn_Cancel.gameObject.SetActive(true);
           btn_GetAward.gameObject.SetActive(false);
           btn_Ensure.SetValueChangedDelegate(OnEnsurePingClick);
           btn_Cancel.SetValueChangedDelegate(OnCancelClick);
           btn_GetAward.SetValueChangedDelegate(OnBlankClick);
           }else if(status == 2){
           btn_Ensure.gameObject.SetActive(false);
           btn_Cancel.gameObject.SetActive(false);
           btn_GetAward.gameObject.SetActive(true);
           btn_Ensure.SetValueChangedDelegate(OnBlankClick);
           btn_Cancel.SetValueChangedDelegate(OnBlankClick);
           btn_GetAward.SetValueChangedDelegate(OnGetAwardPingClick);
           }
       }else if(index == 2){
           title_zan.SetActive(true);
           ensure_zan.SetActive(true);
           title_ping.SetActive(false);
           ensure_ping.SetActive(false);
           text.originalWord = "点赞大礼";
           text.isChangeLine = true;
           SetItems(index);
           if(status == 1){
           btn_Ensure.gameObject.SetActive(true);
           btn_Cancel.gameObject.SetActive(true);
           btn_GetAward.gameObject.SetActive(false);
           btn_Ensure.SetValueChangedDelegate(OnEnsureZanClick);
           btn_Cancel.SetValueChangedDelegate(OnCancelClick);
           btn_GetAward.SetValueChangedDelegate(OnBlankClick);
           }else if(status == 2){
           btn_Ensure.gameObject.SetActive(false);
           btn_Cancel.gameObject.SetActive(false);
           btn_GetAward.gameObject.SetActive(true);
           btn_Ensure.SetValueChangedDelegate(OnBlankClick);
           btn_Cancel.SetValueChangedDelegate(OnBlankClick);
           btn_GetAward.SetValueChangedDelegate(OnGetAwardZanClick);
           }
       }
   }

    /// <summary>
    /// Called on every SetData, so the three slots and the link follow the selected index.
    /// </summary>
    void SetItems(uint index){
       AppraiseTemplate tplt = DataManager.GetAppraise(index);
       Debuger.Deb.Log(tplt.ItemID1 + ":" + tplt.ItemID2 + ":" + tplt.ItemID3);
       item1.SetData(tplt.ItemID1,tplt.ItemNum1);
       item2.SetData(tplt.ItemID2,tplt.ItemNum2);
       item3.SetData(tplt.ItemID3,tplt.ItemNum3);
       // Every "===" in the stored link becomes "&" before OpenURL uses it; for example, "a===b"
       // becomes "a&b".
       url_String = tplt.Link.Replace("===","&");
    }

    private void OnEnsureZanClick(IUIObject obj){
       // Opens the link before sending the request, and leaves the window open.
       Application.OpenURL(url_String);
       CMsg_CTG_PingZanReq msg = new CMsg_CTG_PingZanReq();
       msg.m_uType = 2;
       NetworkMaster.Instance.SendMsg(msg);
    }

    private void OnEnsurePingClick(IUIObject obj) {
        Application.OpenURL(url_String);
        CMsg_CTG_PingZanReq msg = new CMsg_CTG_PingZanReq();
        msg.m_uType = 1;
        NetworkMaster.Instance.SendMsg(msg);
    }

    private void OnCancelClick(IUIObject obj) {
        // Cancel closes the window through NetworkShowCtrl rather than through CloseURL.
        NetworkShowCtrl.instance.CloseUrl(); 
    }

    private void OnGetAwardZanClick(IUIObject obj) {
       // Requests the reward for variant 2, using the same type as OnEnsureZanClick.
       CMsg_CTG_PingZanAwardReq msg = new CMsg_CTG_PingZanAwardReq();
       msg.m_uType = 2;
       NetworkMaster.Instance.SendMsg(msg);
    }

    private void OnGetAwardPingClick(IUIObject obj) {
       CMsg_CTG_PingZanAwardReq msg = new CMsg_CTG_PingZanAwardReq();
       msg.m_uType = 1;
       NetworkMaster.Instance.SendMsg(msg); 
    }

    /// <summary>
    /// Does nothing; it is bound to buttons that are hidden.
    /// </summary>
    private void OnBlankClick(IUIObject obj) {
    
    }
}
