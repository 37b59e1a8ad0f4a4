/*
 * Animates a skill icon flying to a target. SetData supplies the target, the decorative objects
 * and the skill controller. A click destroys the cursor, starts the flight and forwards the click
 * to the skill controller, and Update then moves and shrinks the icon until it arrives. Once
 * RunTimeCtrl is assigned, the big button is hidden every frame until the flight completes; on
 * arrival the decorations are destroyed, the activation container is shown and the big button is
 * restored. Both RunTimeCtrl and SetData are needed before arrival, because the completion step
 * dereferences what they set.
 */
using UnityEngine;

public class MelreriaSkillEffec : MonoBehaviour {
   
    // 目标物
    public Transform target;
    // 离目标的距离
    float distance;
    private float initSize = 2f;

    // 等待时间
    private float waitTime = 0;
    // 是否需要发送
    private bool isSend;
    // 是否是最后一个
    private bool isLastOne;

    private bool isStartTranslate;
    private Vector3 tempScale;

    private UIButton btnSelfButton;

    private GameObject lockPic;
    private GameObject activStateContainer;
    private GameObject Glitter;
    private GameObject Streamer;
    private GameObject Cursor;

    private bool closeBigButtonSwitch;

    private int skillIndex;
    private SkillsCtrl skilCtrl;

    private NewGameRunTimeCtrl runTimeCtrl;

   

    /// <summary>
    /// 主场景传来的数据
    /// 1.此类的游戏对象为子物体
    /// 2.由主场景管理毡在BigButton，临时隐藏BigButton
    /// </summary>
    public NewGameRunTimeCtrl RunTimeCtrl
    {
        get
        {
            return runTimeCtrl;
        }
        set
        {
            runTimeCtrl = value;
            // Assigning the controller turns on the per-frame hiding of the big button in Update,
            // and only ExcuteActionCompleteHandle turns it off again.
            closeBigButtonSwitch = true;
        }
    }

    // Use this for initialization
    void Start() {
        tempScale = transform.localScale;
        btnSelfButton = gameObject.GetComponent<UIButton>();
        btnSelfButton.SetValueChangedDelegate(BtnSelfButtonClick);
	}

    private void BtnSelfButtonClick(IUIObject obj) {
        Debuger.Deb.Log("====>> 哈喽");
        if (Cursor != null) {
            Destroy(Cursor);
        }
        if (target != null)
        {
            // Clicks always pass true for the last-one flag, so arrival always runs the completion
            // step.
            TranslateToTarget(true, true);
                
        }
        if(skilCtrl !=null){
            // Only indices 2 and 3 forward the click; any other value, including 1, does nothing
            // here.
            switch (skillIndex) { 
                case 2: skilCtrl.ClickSkill2(null);break;
                case 3:skilCtrl.ClickSkill3(null);break;
                default:break;
            }
        }
    }
	
	// Update is called once per frame
	void Update () {
        waitTime += Time.deltaTime;
        if(closeBigButtonSwitch){
            runTimeCtrl.ballManager.bigButton.gameObject.SetActive(false);
            Debuger.Deb.Log("已经设置了BigButton!!!");
        }
        
        // Nothing moves during the first second of counting. When waitTime is exactly 1, the next
        // check also fails, so that frame is skipped too.
        if (waitTime < 1f)
            return;
        if (isStartTranslate && waitTime > 1f) { 
            // 加入平移动画
            transform.position = Vector3.MoveTowards(transform.position, target.position, Time.deltaTime * 800);
            distance = Vector3.Distance(transform.position, target.position);
            // 剪短剪短
            if (initSize > 1.1f) {
                // The icon shrinks by 0.1 per frame from 2, about nine frames, until the size is
                // no longer above 1.1. This runs independently of the movement speed of 800 units
                // per second.
                initSize-= 0.1f;
                transform.localScale = new Vector3(initSize, initSize, initSize);
            }
        
            // isSend is never reset, so arrival within 10 units is handled only once per
            // component.
            if (distance < 10f && !isSend)
            {
                 
                // 最后一个图标，发送完成消息,隐藏技能图标
                if (isLastOne)
                {
                   ExcuteActionCompleteHandle();
                    transform.localScale = Vector3.one;
                }

                isSend = true;



            }
        }
	}

    /// <summary>
    /// 适配iphone不知道什么时候执行动画。很蛋疼，只有手动控制了
    /// </summary>
    /// <param name="isStartTranslate"></param>
    /// <param name="isLastOne"></param>
    private void TranslateToTarget(bool isStartTranslate, bool isLastOne) { 
        this.isStartTranslate = isStartTranslate;
        this.isLastOne = isLastOne;
    }

    /// <summary>
    /// MonoBehaviour 和 iphone兼容问题
    /// </summary>
    private void ExcuteActionCompleteHandle(){
        
        Destroy(Glitter);
        Destroy(Streamer);
        Destroy(lockPic);

        activStateContainer.SetActive(true);
        runTimeCtrl.ballManager.bigButton.gameObject.SetActive(true);
        closeBigButtonSwitch = false;

        isStartTranslate = false;
        return; 
    
    }

    public void SetData(Transform target, GameObject Glitter, GameObject Streamer, GameObject lockPic, GameObject activationStateContainer, GameObject Cursor, int skillIndex, SkillsCtrl sklCtrl) { 
        this.target=target;
        this.Glitter = Glitter;
        this.Streamer = Streamer;
        this.lockPic = lockPic;
        this.activStateContainer = activationStateContainer;
        this.Cursor = Cursor;
        this.skillIndex = skillIndex;
        skilCtrl = sklCtrl;
    }

}
