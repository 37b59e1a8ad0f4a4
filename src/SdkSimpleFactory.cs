/*
 * Maps an SdkType to that channel's singleton handler, creating it on first use; any other type
 * yields null, which is returned unchanged.
 */
using UnityEngine;

internal class SdkSimpleFactory:MonoBehaviour
{
    public static SdkHandler CreateSdkHandler(SdkType type)
    {
        SdkHandler sdkHandler=null;
        
        switch (type)
        {
            case SdkType.Downjoy:
                sdkHandler=SdkHandler_Downjoy.IR();
                break;
            case SdkType.Qihu360:
                sdkHandler=SdkHandler_Qihu360.IR();
                break;
            case SdkType.Lenovo:
                sdkHandler=SdkHandler_Lenovo.IR();
                break;
            case SdkType.UC:
                sdkHandler=SdkHandler_UC.IR();
                break;
            default:
                break;

        }
        
        
        return sdkHandler;
    }
}
