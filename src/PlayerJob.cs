/// <summary>
/// The five jobs, numbered as GlobalDef's Race_* constants and the job IDs.
/// </summary>
public enum PlayerJob
{
    Qishi = 1,
    Kuangzhan,
    Gongjian,
    Fashi,
    Cike
}
