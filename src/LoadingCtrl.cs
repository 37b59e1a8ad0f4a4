/*
 * Shows a loading overlay on a lazily created instance that persists across scene loads.
 * ShowLoading picks a random loading entry for the picture and text, swaps it once more after ten
 * seconds, and schedules CloseLoading after the given time. The first show locks the UI.
 * CloseLoading hides the overlay, clears the text and the timers, and unlocks the UI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Debuger;

/// <summary>
/// Loading界面控制器
/// </summary>
public class LoadingCtrl : MonoBehaviour
{    
    public TextMesh loadingText;
    public GameObject container;
    public MeshRenderer loadingRenderPic;

    //是否显示屏蔽动画
    private bool isShowLoadingEvent = false;
    private static LoadingCtrl instance;
    public static LoadingCtrl Instance
    {
        get
        {
            if (instance == null)
            {
                // Created on first access from the resource of the same name and kept across scene
                // loads, so later calls reuse the same object.
                GameObject obj = (GameObject)Instantiate(Resources.Load(@"LoadingCtrl"));
                
                obj.name = "LoadingCtrl";

                instance = obj.GetComponent<LoadingCtrl>();

                DontDestroyOnLoad(instance.gameObject);
            }
            return instance;
        }
    }  

    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// 显示Loading界面 (关闭时需要CloseLoading()。)
    /// </summary>
    /// <param name="time">Loading时长[非场景Async返回值]</param>
    public void ShowLoading(float time)
    {
        Deb.Log("调用了 ShowLoading ");
        //随机显示Loading内容
        RandomShowPic();

        //刷新Loading图和Text
        StartCoroutine("DelayChangeLoadingPic");

        //设置关闭时长，如果不In账号界面，则应该由Login发送消息开始关闭Loading动画
        InvokeRepeating("CloseLoading", time, 0);
    }

    /// <summary>
    /// 随机显示Loading内容
    /// </summary>
    public void RandomShowPic()
    {       
        if (!isShowLoadingEvent)
        {
            // The lock is taken only when the overlay is not already up, so the ten-second refresh
            // calling this again does not lock twice.
            LockUICtrl.Instance.LockUI();
        }
        isShowLoadingEvent = true;

        container.SetActive(true);

        //根据随机数编号划分状态
        int randomNumber = UnityEngine.Random.Range(100, 114);
        // Random.Range with integers excludes the maximum, so the number is 100 to 113; it keys
        // both the loading data and the picture path.
        LoadingTemplate loadingTemplate = DataManager.GetLoading((uint)randomNumber);
        loadingText.text = TextManager.Instance.GetString((int)loadingTemplate.TextID);

        //超出部分换行
        if (loadingText.text.Length > 24)
        {
            // Text longer than 24 characters gets a line break at index 20; for example, 30
            // characters become 20, a break, and the remaining 10.
            loadingText.text = loadingText.text.Insert(20, "\n");
        }

        loadingRenderPic.material.mainTexture = Resources.Load(MelreriaTools_PathMgr.LoadingPicPath + randomNumber) as Texture;
    }

    /// <summary>
    /// 10秒后再次更换Loading图Text
    /// </summary>
    /// <returns></returns>
    IEnumerator DelayChangeLoadingPic()
    {
        // Runs once and does not loop, so a loading that lasts longer than ten seconds shows at
        // most two entries.
        yield return new WaitForSeconds(10);
        RandomShowPic();
    }

    /// <summary>
    /// 关闭Loading界面，取消相应的动画计时器
    /// </summary>
    public void CloseLoading()
    {
        // Cancelling the pending call lets a caller close early without the scheduled call closing
        // the overlay again later.
        if (IsInvoking("CloseLoading"))
        {  
            CancelInvoke("CloseLoading");                    
        }

        // Stopping by name works because ShowLoading started the coroutine by name.
        StopCoroutine("DelayChangeLoadingPic");

        isShowLoadingEvent = false;

        container.SetActive(false);

        loadingText.text = string.Empty;

        LockUICtrl.Instance.UnlockUI();
    }

    /// <summary>
    /// 界面的关闭和打开限制的逻辑（连接服务器Loading View 界面时触发）
    /// </summary>
    public bool isShowLoading()
    {
        return isShowLoadingEvent;
    }
}
