/*
 * A single persistent GameMaster object drives the game's top-level flow through a state machine
 * and swaps the UI prefab shown in scene "level1". The Instance getter creates the object on first
 * use, adds a MessageManager beside it and keeps it across scene loads. StartStateMachine must run
 * before the first Update, because Update advances m_pStateMachine every frame and it stays null
 * until then. ChangeUIPrefab deactivates the previous prefab and keeps it in lastUIPrefab, and
 * DestroyLastUIPrefab later destroys it.
 */
using UnityEngine;

public class GameMaster : BaseGameEntity {
	public enum CurState {
		 None,
		 Login,
		 CreatePlayer,
		 MainMenu,
		 Levels,
		 Plunder,
		 Challenge,
		 Store,
		 Activity,
		 Bag,
		 Skill,
		 Friends,
		 Advance,
		 Message,
		 Story,
		 Fight,
		 EquipExAndCompose,
		 pleasureHunt,
		 DragonLair,
		 Talent,
		 Pet,
		 Fashion,
         Chat,
     }

    #region Field
    private StateMachine<GameMaster>    m_pStateMachine;
	
	private static GameMaster instance = null;
	
	public static GameMaster Instance{
		get {
			if(instance == null) {
				GameObject go = new GameObject("GameMaster");
				instance = go.AddComponent(typeof(GameMaster)) as GameMaster;
				go.AddComponent(typeof(MessageManager));
				DontDestroyOnLoad(instance);
			}
			return instance;
		}
	}

	public CurState currentState;

	private GameObject lastUIPrefab;

	public GameObject currentUIPrefab;

	public GameObject frame;

	public GameObject bg2Position;



    #endregion

    //被创建时间
    void Start()
    {
        Init();
    }
    //每帧调用
    void Update()
    {
        m_pStateMachine.SMUpdate();

        if (Application.platform == RuntimePlatform.Android)
        {
			// GetKeyDown is true only on the frame the key is pressed, so this branch runs once per
			// press.
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				// On the main menu, Back asks to quit, either through the SDK's own quit or the
				// game's quit dialog. In Login, Fight, Story and CreatePlayer, Back does nothing.
				// In every other state, Back returns to the main menu.
				if(instance.currentState==CurState.MainMenu)
				{
					if(SdkExternalFacade.IR.IsEnableSDK)
					{
						if(SdkExternalFacade.IR.CurSdk.IsExcuteSdkQuit)
						{
							SdkExternalFacade.IR.CurSdk.SdkQuit();
						}
						else
						{
							NetworkShowCtrl.instance.ShowQuitGame();
						}
					}
					else
					{
						NetworkShowCtrl.instance.ShowQuitGame();
					}
				}
				else if(instance.currentState!=CurState.Login && instance.currentState!=CurState.Fight
				   && instance.currentState!=CurState.Story && instance.currentState!=CurState.CreatePlayer)
		        {
					instance.GetFSM().ChangeState(Game_MainMenuState.Instance());
			    }
			}
        }
    }

    #region Method

    #region Logic

    void Init()
    {
        // FindGameObjectWithTag returns null when no object has the tag, so ChangeUIPrefab looks
        // both objects up again if either is missing.
        frame = GameObject.FindGameObjectWithTag("Frame");
        bg2Position = GameObject.FindGameObjectWithTag("BG2");

    }

    public void StartStateMachine()
    {
        //设置ID
        SetID(1);

        // The machine starts in the login state, with a global state set beside it.
        m_pStateMachine = new StateMachine<GameMaster>(this);

        //初始化状态，继承登陆状态
        m_pStateMachine.SetCurrentState(Game_LoginState.Instance());

        //设置全局状态
        m_pStateMachine.SetGlobalStateState(Game_GloballState.Instance());

        //注册实体 用来设置由谁处理转移哪边
        EntityManager.Instance().RegisterEntity(this);
    }

    /// <summary>
    /// Returns null until StartStateMachine has run.
    /// </summary>
    public StateMachine<GameMaster> GetFSM()
    {
        return m_pStateMachine;
    }

    public override bool HandleMessage(Telegram telegram)
    {
        return m_pStateMachine.HandleMessage(telegram);
    }
    #endregion

    #region resources manager

    /// <summary>
    /// This field initializer reads UIManager.instance when the component is created, and
    /// ChangeUIPrefab reads it again if it was still null.
    /// </summary>
    public UIManager uiManager = UIManager.instance;

    //修改当前加载的场景UIPrefab
    public void ChangeUIPrefab(string name)
    {
        // In any other scene the call does nothing, and lastUIPrefab is left unchanged.
        if (Application.loadedLevelName == "level1")
        {
            if (uiManager == null)
            {
                uiManager = UIManager.instance;
            }
            lastUIPrefab = currentUIPrefab;
            GameObject gobj = Resources.Load(name) as GameObject;
            //造出新的
            currentUIPrefab = Instantiate(gobj, Vector3.zero, Quaternion.identity) as GameObject;
            // Instantiate appends "(Clone)" to the prefab name. For example, loading "login"
            // yields "login(Clone)". These four screens render with their own camera, while every
            // other prefab is placed under the BG2 object and uses the Frame camera.
            if (currentUIPrefab.name == "login(Clone)" || currentUIPrefab.name == "CreatePlayer(Clone)"
                || currentUIPrefab.name == "login_Platform(Clone)" || currentUIPrefab.name == "Story(Clone)")
            {
                uiManager.uiCameras[0].camera = currentUIPrefab.camera;
                uiManager.rayCamera = currentUIPrefab.camera;

            }
            else
            {
                if (frame == null || bg2Position == null)
                {
                    frame = GameObject.FindGameObjectWithTag("Frame");
                    bg2Position = GameObject.FindGameObjectWithTag("BG2");
                }
                currentUIPrefab.transform.parent = bg2Position.transform;
                currentUIPrefab.transform.position = bg2Position.transform.position;
                uiManager.uiCameras[0].camera = frame.camera;
                uiManager.rayCamera = frame.camera;
            }

            if (lastUIPrefab != null)
            {
                // The old prefab is only hidden here, so DestroyLastUIPrefab must be called to
                // free it and unload unused assets.
                lastUIPrefab.SetActive(false);
            }
            gobj = null;
        }
    }

    /// <summary>
    /// 删除上一个场景的UIprefab
    /// </summary>
    public void DestroyLastUIPrefab()
    {
        if (lastUIPrefab != null)
        {
            Destroy(lastUIPrefab.gameObject);
            lastUIPrefab = null;
            Resources.UnloadUnusedAssets();
        }
    }

    //切换场景
    public void ChangeScene(string name)
    {
        Application.LoadLevel(name);
        // Disabling the component stops Update, which also stops state-machine ticks and Back-key
        // handling, while in "level2". Loading any other scene re-enables it.
        if (name == "level2")
        {
			this.enabled = false;
        }
        else
        {
            this.enabled = true;
        }
    }



    #endregion

   

    #endregion
}
