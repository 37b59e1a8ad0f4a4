/*
 * Handler that SdkSimpleFactory returns for SdkType.Lenovo. Every SDK override is empty, so init,
 * login, pay, logout and quit do nothing, and the base channel fields keep their defaults.
 */
using UnityEngine;
using Debuger;

public class SdkHandler_Lenovo : SdkHandler {

	static SdkHandler_Lenovo ir;

    /// <summary>
    /// Reuses an instance already in the scene and only creates a persistent GameObject when none
    /// exists.
    /// </summary>
    internal static SdkHandler_Lenovo IR()
    {
        if (ir == null) {
            ir = FindObjectOfType(typeof(SdkHandler_Lenovo)) as SdkHandler_Lenovo;

            if (ir == null) {
                ir = new GameObject("SdkHandler_Lenovo").AddComponent<SdkHandler_Lenovo>();

                DontDestroyOnLoad(ir.gameObject);
            }
        }

        return ir;
    }

    void Start () {
	
	}

    void Update()
    {

	}

    public override void SdkInit()
    {
        
    }

    public override void SdkSetParameters()
    {
        
    }

    public override void SdkLogin()
    {
    }

    public override void SdkPay(string productID, int price,int count, string proName)
    {
       
    }

    public override void SdkLogout()
    {
        
    }

    public override void SdkSetUserUidAndDisName(string uID,  string displayName)
    {
       
    }

    public override void SdkQuit()
    {
        
    }

    public override void SdkSubmitDataToTp()
    {
       
    }
}
