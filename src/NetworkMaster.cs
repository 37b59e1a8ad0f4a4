using UnityEngine;
using System.Net.Sockets;
using System.Collections.Generic;

public class NetworkMaster : MonoBehaviour
{
    enum Part
    {
        part1,
        part2,
        part3,
        part4
    }
    
    public int realPort;
    public bool isConnect;
    public bool isDisconnect;
    public bool isSocketError;
    public string realPath = string.Empty;
    
    private Part netWorkPart;
    private static NetworkMaster instance = null;
    public static NetworkMaster Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject instanceOwner = new GameObject("NetworkMaster");
                instance = instanceOwner.AddComponent(typeof(NetworkMaster)) as NetworkMaster;
                DontDestroyOnLoad(instance);
            }
            return instance;
        }
    }

    private List<CTG_MessageBase> msgs = new List<CTG_MessageBase>();
    private List<CTG_MessageBase> saveMsgs = new List<CTG_MessageBase>();

    public string logMsg = string.Empty;

    // Use this for initialization
    void Start()
    {
        Init();
    }
    
    void Update()
    {
        NetworkManager.GetInstanceGS().Update();
        NetworkManager.GetInstanceCS().Update(); 

        if (isConnect)
        {
            Connect();
            
        }
        else if (isDisconnect)
        {
            Disconnect();
        }

        if (isSocketError)
        {
            Debuger.Deb.LogError("socket error");
            if (!NetworkShowCtrl.instance.reStart.activeSelf)
            {
                NetworkShowCtrl.instance.reStart.SetActive(true);
            }
        }
#if UNITY_EDITOR
        if (Input.GetKeyUp(KeyCode.Space))
        {
            Debuger.Deb.Log("KeyCode.Space");
            isSocketError = true;
        }
#endif
    }
     
    void OnGUI()
    {
    }

    void OnDestroy()
    {
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        if(ConnectServer())
        {        
            ProtocolRegister.Init();
            isConnect = true;
        }
    }

    /// <summary>
    /// 析构
    /// </summary>
    public void Uninit()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_LoginRelt>(CMsg_GTC_LoginReltCallBack);
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_RestarSeverRelt>(CMsg_GTC_RestarSeverReltCallBack);
    }

	public void RegistLogin(){
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_LoginRelt>(CMsg_GTC_LoginReltCallBack);
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_RestarSeverRelt>(CMsg_GTC_RestarSeverReltCallBack);
	}

    public void SelfDisconnect()
    {
        NetworkManager.GetInstanceGS().DisConnect();
        if (!NetworkShowCtrl.instance.IsShowOnePlane())
        {
            NetworkShowCtrl.instance.OnePlane();
            isDisconnect = false;
            netWorkPart = Part.part1;
        }
        if (IsInvoking("SelfDisconnect"))
        {
            CancelInvoke("SelfDisconnect");
        }
    }

    /// <summary>
    /// 链接
    /// </summary>    
    public void Connect()
    {
        if (netWorkPart == Part.part1)
        {
            if (NetworkShowCtrl.instance.IsShowSecondPlane())
            {
                
            }
            else //无弹窗出现
            {
                if (IsInvoking("SelfDisconnect"))
                {
                    CancelInvoke("SelfDisconnect");
                }
            }
            if (msgs.Count > 0)
            {
                NetworkShowCtrl.instance.SecondPlane();
                Invoke("SelfDisconnect", 15);
                netWorkPart = Part.part2;
            }
        }
        else if (netWorkPart == Part.part2)//发包
        {
            if (msgs.Count > 0)
            {
                saveMsgs.Clear();
                foreach (CTG_MessageBase msg in msgs)
                {
                    NetworkManager.GetInstanceGS().SendMsg(msg,true);
                    saveMsgs.Add(msg);
                }
                msgs.Clear();
                netWorkPart = Part.part1;
            }
        }
    }

    /// <summary>
    /// 断线重连方法
    /// </summary>
    public void Disconnect()
    {
        if(netWorkPart == Part.part1)
        {
            //重连
            Debuger.Deb.Log(1);
            if (ConnectServer())
            {
                logMsg = "1建立链接";
                Debuger.Deb.Log("连接成功");
                if (GameMaster.Instance.currentState != GameMaster.CurState.CreatePlayer&&GameMaster.Instance.currentState != GameMaster.CurState.Login)
                {
                    RegistLogin();
                }
                netWorkPart = Part.part2;
            }
            else
            {
                logMsg = "1无法连接";
                isDisconnect = false;
            }
        }
        else if (netWorkPart == Part.part2)
        {
            logMsg = "2连接成功";
            Debuger.Deb.Log(2);
            LoginServer();
            netWorkPart = Part.part3;
        }
        else if (netWorkPart == Part.part3)
        {
            logMsg = "3等待服务器数据";
            Debuger.Deb.Log(3);
            //等待服务器数据
            if (!NetworkShowCtrl.instance.IsShowSecondPlane())
            {
                NetworkShowCtrl.instance.HideNetShowCtrl();
                NetworkShowCtrl.instance.SecondPlane();
                Invoke("SelfDisconnect", 15);
            }
        }
        else if (netWorkPart == Part.part4)
        {
            logMsg = "4连接成功";
            Debuger.Deb.Log(4);
            foreach (var msg in saveMsgs)
            {
                Debuger.Deb.Log("发包");
                NetworkManager.GetInstanceGS().SendMsg(msg,true);
            }
            isConnect = true;
            isDisconnect = false;
            netWorkPart = Part.part1;
            NetworkShowCtrl.instance.HideNetShowCtrl();
            Uninit();
        }
    }

    /// <summary>
    /// 显示重新连接的界面进行操作
    /// </summary>
    public void ShowDisconnectPlane()
    {
        NetworkShowCtrl.instance.OnePlane();
    }
    
    public void SendMsg(CTG_MessageBase msg)
    {
        if (!NetworkShowCtrl.instance.IsShowOnePlane() && !NetworkManager.GetInstanceGS().IsConnected())
        {
            isConnect = false;
            netWorkPart = Part.part1;
            ShowDisconnectPlane();
        }
        msgs.Add(msg);

    }

    /// <summary>
    /// 链接服务器
    /// </summary>
    public bool ConnectServer()
    {
        if(realPort == 0|| realPath == string.Empty)
        {
            Debuger.Deb.LogError("没有正确的链接路径");
            return false;
        }
        return NetworkManager.GetInstanceGS().Connect(realPath, realPort);

    }  
    /// <summary>
    /// 链接服务器后立刻发送登陆请求
    /// </summary>
    public void LoginServer()
    {
        CMsg_CTG_LoginReq login = new CMsg_CTG_LoginReq();
        login.m_serverId = (uint)PlayerPrefs.GetInt("DServerID");
        login.m_strAccountName = PlayerPrefs.GetString("NetAccount");
        login.m_unAccID = (uint)(login.m_strAccountName.GetHashCode() & 0x7FFFFFFF);
        login.m_strPassword = PlayerPrefs.GetString("NetPassword");
        NetworkManager.GetInstanceGS().SendMsg(login,true);
    }
    /// <summary>
    /// 登陆回调
    /// </summary>
    /// <param name="peerId"></param>
    /// <param name="message"></param>
    public void CMsg_GTC_LoginReltCallBack(string peerId, CMsg_GTC_LoginRelt message)
    {
        if (message.m_Result == 1)//登陆成功
        {

            if (GameMaster.Instance.currentState != GameMaster.CurState.CreatePlayer && GameMaster.Instance.currentState != GameMaster.CurState.Login)
            {
                //发送进入游戏
                CMsg_CTG_StartGame msgEnterGame = new CMsg_CTG_StartGame();
                msgEnterGame.m_unRoleID = message.m_unRoleID;
                msgEnterGame.m_uState = 1;
                NetworkManager.GetInstanceGS().SendMsg(msgEnterGame,true);
            }
        }
        else
        {
            
        }
    }
    /// <summary>
    /// 角色创建成功后登陆服务器回调
    /// </summary>
    /// <param name="peerId"></param>
    /// <param name="message"></param>
    public void CMsg_GTC_RestarSeverReltCallBack(string peerId, CMsg_GTC_RestarSeverRelt message)
    {
        Debuger.Deb.Log("角色创建成功");
        if (isDisconnect)
        {
            netWorkPart = Part.part4;
        }
    }

    /// <summary>
    /// 根据自定义的编号删除缓存的数据
    /// 编号注册协议时
    /// </summary>
    /// <param name="msg"></param>
    public void GTCMessageCallBack(GTC_MessageBase msg)
    {
        for (int i = 0; i < saveMsgs.Count; i++)
        {
            if (saveMsgs[i].usMsgID == msg.usMsgID - 1000)//自定义识别码
            {
                saveMsgs.RemoveAt(i);
                i--;
            }
        }
    }
    /// <summary>
    /// 通讯因为网络的原因发生错误时调用
    /// </summary>
    public void CheckSocketBuffer1()
    {
        isSocketError = true;
    }

    public void CheckSocketBuffer2()
    {
        isSocketError = false;
    }
}
