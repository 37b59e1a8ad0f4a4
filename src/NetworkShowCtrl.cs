using UnityEngine;

/// <summary>
/// The panels of the networkMsg prefab that StartGame makes once, over every screen: the network
/// reconnect dialog (OnePlane) and waiting overlay (SecondPlane), the socket error panel, the
/// quit dialog, and panels any screen can open: buying crystals, recharge, quick buy, awards,
/// fight position, experience, pet level-up and pet finds. All start hidden.
/// </summary>
public class NetworkShowCtrl : MonoBehaviour
{
    public static NetworkShowCtrl instance;

    public GameObject onePlane;
    public UIButton reConnectBtn;
    public GameObject secondPlane;
    // Shown by NetworkMaster on a socket error; its button goes back to the login.
    public GameObject reStart;
    public UIButton reStartBtn;
    public GameObject quitGame;
    public UIButton quitOkBtn;
    public UIButton quitCancelBtn;
    public GameObject buyStonePlane;
    public GameObject chargePlane;
    // The rating / like page (OpenUrlControll).
    public GameObject urlPlane;

    public WinEXPCtrl exp;
    public PetLevelUP petLevelUp;
    public RolePosCtrl rolePos;
    public PetFindCtrl petFind;
    public AwardCtrl awardCtrl;

    private string fastBuyCommonPath = "Planes/FastBuyCommon";
    private FastBuyCommon fastBuyCommon;

    void Awake()
    {
        instance = this;
        // StartGame makes it once a process: it stays over every scene, the fight's too.
        DontDestroyOnLoad(gameObject);
        InitPlane();
    }

    void Start()
    {
        reConnectBtn.SetValueChangedDelegate(ReConnectClick);
        reStartBtn.SetValueChangedDelegate(ReStartClick);
        quitOkBtn.SetValueChangedDelegate(delegate(IUIObject obj) { Application.Quit(); });
        quitCancelBtn.SetValueChangedDelegate(delegate(IUIObject obj) { quitGame.SetActive(false); });
    }

    /// <summary>
    /// Hides every panel (at start, and before a logout goes back to the login).
    /// </summary>
    public void InitPlane()
    {
        onePlane.SetActive(false);
        secondPlane.SetActive(false);
        reStart.SetActive(false);
        quitGame.SetActive(false);
        buyStonePlane.SetActive(false);
        chargePlane.SetActive(false);
        urlPlane.SetActive(false);
        exp.gameObject.SetActive(false);
        petLevelUp.gameObject.SetActive(false);
        rolePos.gameObject.SetActive(false);
        petFind.gameObject.SetActive(false);
        awardCtrl.gameObject.SetActive(false);
    }

    public void OnePlane()
    {
        secondPlane.SetActive(false);
        onePlane.SetActive(true);
    }

    public bool IsShowOnePlane()
    {
        return onePlane.activeSelf;
    }

    public void SecondPlane()
    {
        secondPlane.SetActive(true);
    }

    public bool IsShowSecondPlane()
    {
        return secondPlane.activeSelf;
    }

    /// <summary>
    /// Hides the network dialog and overlay: any frame from the server means the link works.
    /// </summary>
    public void HideNetShowCtrl()
    {
        onePlane.SetActive(false);
        secondPlane.SetActive(false);
    }

    public void ShowQuitGame()
    {
        quitGame.SetActive(true);
    }

    public void CloseUrl()
    {
        urlPlane.SetActive(false);
    }

    /// <summary>
    /// Opens the rating (index 1) or like (index 2) page: status 1 asks to go to the link, 2 offers
    /// its award.
    /// </summary>
    public void ShowUrl(uint index, int status)
    {
        urlPlane.SetActive(true);
        urlPlane.GetComponent<OpenUrlControll>().SetData(index, status);
    }

    public void ShowAwardsPlane()
    {
        awardCtrl.gameObject.SetActive(true);
        awardCtrl.ReflashTime();
    }

    public void ShowBuyStonePlane()
    {
        buyStonePlane.SetActive(true);
    }

    public void ShowCharge()
    {
        chargePlane.SetActive(true);
        chargePlane.GetComponent<titleBox>().SetData(TextManager.Instance.GetString(532));
    }

    /// <summary>
    /// Opens the quick buy for num of itemID (8001 = gold). One box is made on first use and
    /// reused, since it keeps its reply handlers for good.
    /// </summary>
    public FastBuyCommon ShowFastBuyCommon(int itemID, int num)
    {
        if (fastBuyCommon == null)
        {
            fastBuyCommon = MelreriaTools.IR(fastBuyCommonPath, transform, Vector3.zero, true).GetComponent<FastBuyCommon>();
        }
        fastBuyCommon.gameObject.SetActive(true);
        fastBuyCommon.SetData(num, itemID);
        return fastBuyCommon;
    }

    /// <summary>
    /// NetworkMaster reconnects and logs in again while isDisconnect is set, then resends.
    /// </summary>
    private void ReConnectClick(IUIObject obj)
    {
        onePlane.SetActive(false);
        NetworkMaster.Instance.isConnect = false;
        NetworkMaster.Instance.isDisconnect = true;
    }

    /// <summary>
    /// The same way back to the login as an SDK logout.
    /// </summary>
    private void ReStartClick(IUIObject obj)
    {
        InitPlane();
        if (GameMaster.Instance.currentState != GameMaster.CurState.Login)
        {
            Application.LoadLevel("LoadingTo1");
            GameMaster.Instance.GetFSM().ChangeState(Game_LoginState.Instance());
        }
        NetworkManager.GetInstanceGS().DisConnect();
        NetworkMaster.Instance.isSocketError = false;
    }
}
