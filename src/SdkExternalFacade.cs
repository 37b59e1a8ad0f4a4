/*
 * Lazily creates one persistent facade object and, on the first read of CurSdk, asks
 * SdkSimpleFactory for the handler matching CurrentSdkTypeID and caches it. Set CurrentSdkTypeID
 * before that first read, because changing it afterwards does not replace the cached handler.
 */
using UnityEngine;  
using Debuger;

internal class SdkExternalFacade: MonoBehaviour {
      
    static SdkExternalFacade ir;  
      
    public SdkType CurrentSdkTypeID { get{return currentSdkTypeID;} set { currentSdkTypeID = value; } }  
    private SdkType currentSdkTypeID = SdkType.Qihu360;//设置当前平台，默认的为360闪光充值  
 
    public bool IsEnableSDK { get { return isEnableSDK; } set { isEnableSDK = value; } }  
    /// <summary>
    /// SDK support stays enabled unless the GAME_SDK environment variable is exactly "off"; an
    /// unset variable gives null, which counts as enabled.
    /// </summary>
    bool isEnableSDK = System.Environment.GetEnvironmentVariable("GAME_SDK") != "off";
    
    SdkHandler curSdk;  

    internal static  SdkExternalFacade IR
     {  
        get  
        {  
            if (ir == null && ir == null)  
            {  
                ir = new GameObject("SdkExternalFacade").AddComponent<SdkExternalFacade>();  
                DontDestroyOnLoad(ir.gameObject);  
            }  
            return ir;  
        }  
    }  
    
    internal SdkHandler CurSdk
    {  
        get
        {  
            if (curSdk == null) {
                // If the factory returns null for an unmatched type, nothing is cached and this
                // branch runs again on the next read.
                CurSdk = ir.SetCurrentSdkHandler();
            }
            
            return curSdk;  
        }  
        set{   curSdk = value;  }  
    }

    #region  enbale tp sdk
    

    public SdkHandler SetCurrentSdkHandler()
    {
        Debuger.Deb.Log("创建当前渠道的SDK处理器");
        return  SdkSimpleFactory.CreateSdkHandler(CurrentSdkTypeID);
    }
    
    #endregion  
}
