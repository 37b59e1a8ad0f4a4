/*
 * Moves a highlight across the objects in things: one index is flagged chosen through
 * OneThingCtrl, and while the controller runs it loops a sound until that object sets
 * isChooseStop. Colliders entering the trigger are reported by name to
 * gameRunTimeCtrl.MsgBallChoose together with the last stopped index and effectPos. When idle, a
 * new index is drawn by RandomChoose and flagged. With isHaveRandom, index 13 is a special slot:
 * names are stored while 13 is involved, reported after another index stops, and the highlight
 * then returns to 13 after a one-second delay.
 */
using UnityEngine;
using System.Collections.Generic;

public class ThingsCtrl : MonoBehaviour
{
    public GameRunTimeCtrl gameRunTimeCtrl;
    //物品列表
    public List<GameObject> things=new List<GameObject>();
    //判断是否开始运行
    public bool isRunning = false;
    //真正选中者索引
    public int realChooseID = -1;
    //是否有连锁选项
    public bool isHaveRandom;
    //开始要随机的对象  如果是6个甚至8个的选项  那就还要重写随机函数
    public int chooseID = -1;
    //上一次选中者索引
    private int flagLastID = -1;
    //特效创建点
    public Transform effectPos;
    //待处理的对象
    public List<string> saveName = new List<string>();
    //音效播放
    public AudioSource playSound;

	// Use this for initialization
	void Start ()
    {
        Init();
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (isRunning)
        {
            if (playSound != null)
            {
                if (!playSound.isPlaying)
                {
                    playSound.Play();
                }
            }
            // The chosen object ends a run by setting isChooseStop. Resetting it here means each
            // stop is handled once, and flagLastID keeps the index where the run ended.
            if (things[realChooseID].GetComponent<OneThingCtrl>().isChooseStop)
            {
                isRunning = false;
                things[realChooseID].GetComponent<OneThingCtrl>().isChooseStop = false;
                flagLastID = realChooseID;
                if (isHaveRandom)
                {
                    // A stop away from 13 flushes every stored name with that index and schedules
                    // the return to 13. A stop on 13 with names waiting starts a new random pick
                    // at once.
                    if (flagLastID != 13)
                    {
                        foreach (string item in saveName)
                        {
                            gameRunTimeCtrl.MsgBallChoose(item, flagLastID,effectPos);
                        }
                        saveName.Clear();
                        //界面跳转id
                        realChooseID = 13;
                        //随机跳转
                        InvokeRepeating("GoToRandomPage", 1, 1);

                    }
                    else if (saveName.Count != 0)
                    {
                        ReFreeChoose(flagLastID);
                        RandomChoose(chooseID);
                        SetChoose(realChooseID);
                    }
                }
            }
        }
        else
        {
            if (playSound != null)
            {
                if (playSound.isPlaying)
                {
                    playSound.Stop();
                }
            }
        }
	}
    /// <summary>
    /// Started by InvokeRepeating with a one-second interval, but it cancels itself on the first
    /// call, so the body runs once. It then moves the flag from the stopped index back to 13 and
    /// runs again.
    /// </summary>
    public void GoToRandomPage()
    {
        if (this.IsInvoking("GoToRandomPage"))
        {
            CancelInvoke("GoToRandomPage");
            if (realChooseID == 13)
            {
                ReFreeChoose(flagLastID);
                SetChoose(realChooseID);
                flagLastID = 13;
              
            }
        }
    }

    /// <summary>
    /// Using index 13 requires things to hold at least 14 entries.
    /// </summary>
    void Init()
    {
        //如果有连锁选项  直接设置13为选中者
        if (isHaveRandom)
        {
            realChooseID = 13;
            SetChoose(realChooseID);
        }
        else
        {
            RandomChoose(chooseID);
            SetChoose(realChooseID);
        }
        // If gameRunTimeCtrl is not assigned, it is looked up by tag.
        if (gameRunTimeCtrl == null)
        {
            GameObject flag = GameObject.FindGameObjectWithTag("GameRunTimeCtrl");
            gameRunTimeCtrl = flag.GetComponent<GameRunTimeCtrl>();
        }
    }
    void OnTriggerEnter(Collider other)
    {
        // Every entering body is sent downward at 10 units per second before it is recorded.
        other.gameObject.rigidbody.velocity = new Vector3(0, -10, 0);
        //如果有连锁选项  则进行存储  等待连锁选项完成刷新
        if (isHaveRandom)
        {
            // Names are kept whenever 13 is the current target or the last stopped one.
            if (flagLastID == 13 || realChooseID == 13)
            {
                saveName.Add(other.name);
            }
            // Entering while the run on 13 has stopped starts a new pick.
            if (!isRunning && flagLastID == 13)
            {
                ReFreeChoose(flagLastID);
                RandomChoose(chooseID);
                SetChoose(realChooseID);
            }
        }
        else
        {
            // Without the chained slot, each entry is reported at once, and a new pick starts only
            // if the previous run has finished.
            gameRunTimeCtrl.MsgBallChoose(other.name,flagLastID,effectPos);
            if (!isRunning)
            {
                ReFreeChoose(flagLastID);
                RandomChoose(chooseID);
                SetChoose(realChooseID);
            }
           
        }
    }
    /// <summary>
    /// Clears the flag and plays the object's default animation.
    /// </summary>
    public void ReFreeChoose(int num)
    {
        things[num].GetComponent<OneThingCtrl>().isChoose = false;
        things[num].animation.Play();
    }
    public void SetChoose(int num)
    {
        // Setting isRunning makes Update loop the sound and watch this object for a stop.
        things[num].GetComponent<OneThingCtrl>().isChoose = true;
        isRunning = true;
    }

    //根据选择，随机对应选项
    public void RandomChoose(int num)
    {
        // For -1, Random.Range(0, 5) gives 0 to 4 and recurses with that value. 0 maps straight to
        // index 0. Cases n = 1..4 pick one of indices 3n-2, 3n-1 and 3n. Any other value leaves
        // realChooseID unchanged.
        int flag = 0;
        switch (num)
        {
            case -1:
                flag = Random.Range(0, 5);
                RandomChoose(flag);
                break;
            case 0:
                realChooseID = 0;
                break;
            //CCBBAA
            case 1:
                // Random.Range(0, 101) gives 0 to 100. Values 0 to 59 give the first index (60 of
                // 101), 60 to 89 the second (30), and 90 to 100 the third (11). For example, case
                // 2 with 75 gives index 5.
                flag = Random.Range(0, 101);
                if (flag < 60)
                {
                    realChooseID = 1;
                }
                else if (flag >= 60 && flag < 90)
                {
                    realChooseID = 2;
                }
                else
                {
                    realChooseID = 3;
                }
                break;
            case 2:
                flag = Random.Range(0, 101);
                if (flag < 60)
                {
                    realChooseID = 4;
                }
                else if (flag >= 60 && flag < 90)
                {
                    realChooseID = 5;
                }
                else
                {
                    realChooseID = 6;
                }
                break;
            case 3:
                flag = Random.Range(0, 101);
                if (flag < 60)
                {
                    realChooseID = 7;
                }
                else if (flag >= 60 && flag < 90)
                {
                    realChooseID = 8;
                }
                else
                {
                    realChooseID = 9;
                }
                break;
            case 4:
                flag = Random.Range(0, 101);
                if (flag < 60)
                {
                    realChooseID = 10;
                }
                else if (flag >= 60 && flag < 90)
                {
                    realChooseID = 11;
                }
                else
                {
                    realChooseID = 12;
                }
                break;
        }

    }
}
