/*
 * Counts down a visible one-second timer and grants 10 gold each cycle while gold is under 200,
 * hiding the timer again once gold exceeds 200.
 */
using UnityEngine;

public class TimeAddGoldCtrl : MonoBehaviour
{
    public int time = 60;
    public TextMesh timeNum;
    public GameRunTimeCtrl gameRunTimeCtrl;

    // Use this for initialization
    void Start()
    {
        this.renderer.enabled = false;
        timeNum.renderer.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        // At exactly 200 gold, a running countdown keeps going and a stopped one stays stopped.
        if (PlayerDataCtrl.Instance.m_unGold < 200)
        {
            StartSetTime();
        }
    }
    public void StartSetTime()
    {
        if (!this.IsInvoking("GoTime"))
        {
            this.InvokeRepeating("GoTime", 1, 1);
        }

    }
    public void GoTime()
    {
        this.renderer.enabled = true;
        timeNum.renderer.enabled = true;
        time--;
        // Starting from 60, time first goes below 0 on the 61st tick, so gold arrives every 61
        // seconds.
        if (time < 0)
        {
            time = 60;
            //给金币
            gameRunTimeCtrl.AddGold(10);
        }
        timeNum.text = time.ToString();
        if (PlayerDataCtrl.Instance.m_unGold >200)
        {
            CancelInvoke("GoTime");
            time = 60;
            this.renderer.enabled = false;
            timeNum.renderer.enabled = false;
        }
    }
}
