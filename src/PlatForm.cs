/// <summary>
/// 平台
/// </summary>
public enum PlatForm
{
    Android,
    IOS,
    PC
}
