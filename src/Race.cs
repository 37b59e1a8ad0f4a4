/// <summary>
/// Race (job) numbers, the values of GlobalDef's Race_* constants.
/// </summary>
public enum Race
{
    Race_QiShi = GlobalDef.Race_QiShi,
    Race_KuangZhan = GlobalDef.Race_KuangZhanShi,
    Race_GongJian = GlobalDef.Race_GongJianShou,
    Race_FaShi = GlobalDef.Race_FaShi,
    Race_CiKe = GlobalDef.Race_CiKe
}
