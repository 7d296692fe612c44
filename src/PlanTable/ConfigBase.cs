namespace PlanTable
{
    /// <summary>
    /// 配置表行的基类，每张表的一行都以 Id 为键
    /// </summary>
    public class ConfigBase
    {
        public int Id;
    }
}
