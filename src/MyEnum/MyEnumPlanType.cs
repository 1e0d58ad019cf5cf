namespace Li.CreateFile.MyEnum
{
    /// <summary>
    /// 文件创建方式
    /// </summary>
    public enum MyEnumPlanType
    {
        立即创建,
        自动创建
    }
}
