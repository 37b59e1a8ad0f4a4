/*
 * Persistent singleton holding the channel user's uid and display name, plus the extra fields a
 * handler needs for server-side verification. Handlers write through SetUidAndDispName and
 * AddVeriFields, and GetVeriForm turns the stored fields into a POST form.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Debuger;

public class SdkTpUserDataHandler:MonoBehaviour
{  

    private string tpPlatformDisplayName=string.Empty;
    
    public String TpPlatformDisplayName
    {
        get { return tpPlatformDisplayName; }
        set { tpPlatformDisplayName = value; }
    }
    
    private string tpPlatformUID=string.Empty;
    
    public string TpPlatformUID
    {
        get { return tpPlatformUID; }
        set { tpPlatformUID = value; }
    }
    
    public delegate void RefreshPlatformInfo();
    public RefreshPlatformInfo DelRefreshPlatformInfo;
    
    public void SetUidAndDispName(string uID,string displayName)
    {
        TpPlatformUID = uID;
        TpPlatformDisplayName = displayName;
        // A null or empty uid becomes an empty string, and the display name is replaced by
        // TextManager text 1885.
        if (String.IsNullOrEmpty(TpPlatformUID))
        {
            TpPlatformDisplayName = TextManager.Instance.GetString(1885);
            TpPlatformUID = string.Empty;
        }
        
        // Listeners are told to refresh only while the game is in the login state; at other times
        // the new values are stored without notice.
        if (DelRefreshPlatformInfo != null && GameMaster.Instance.currentState == GameMaster.CurState.Login)
        {           
            DelRefreshPlatformInfo();
        }
    }
    
    #region custom veri info model

    private Dictionary<string, string> veriTokenFieldsDic=new Dictionary<string,string>();

    public Dictionary<string, string> VeriTokenFieldsDic
    {
        get { return veriTokenFieldsDic; }
        set { veriTokenFieldsDic = value; }
    }
    
    static SdkTpUserDataHandler ir;
    
    public static SdkTpUserDataHandler IR {
        get {
            if (ir == null) {
                ir = FindObjectOfType(typeof(SdkTpUserDataHandler)) as SdkTpUserDataHandler;
            
                if (ir == null) {
                    ir = new GameObject("SdkTpUserDataHandler").AddComponent<SdkTpUserDataHandler>();  
                    DontDestroyOnLoad(ir.gameObject);
                }
            }   
		
            return ir; 
        }   
    }  
    
    public void AddVeriFields(string key,string value)
    {
        // Holds at most three entries, because adding to a full dictionary clears it first. Adding
        // a key that is already present before then throws ArgumentException.
        if (VeriTokenFieldsDic.Count >=3) {
            VeriTokenFieldsDic.Clear();
        }
        VeriTokenFieldsDic.Add(key, value);
    }
    
    public WWWForm GetVeriForm()
    {
        WWWForm form=new WWWForm();
        
        foreach (KeyValuePair<string, string> pair in VeriTokenFieldsDic)
        {
            form.AddField(pair.Key, pair.Value);
        }

        // A fixed imei field is always added after the stored fields.
        form.AddField("imei", "ImeiTest");//机器唯一码
        return form;
    }
    
    #endregion
    void Start()
	{
	}

   void Update()
   {
	}

    
}
