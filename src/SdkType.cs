/// <summary>
/// The platform SDK in use; its number is sent as the SDK channel ID.
/// </summary>
public enum SdkType
{
    Downjoy,
    Qihu360,
    Lenovo,
    UC
}
