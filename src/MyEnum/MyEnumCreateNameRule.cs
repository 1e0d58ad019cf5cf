namespace Li.CreateFile.MyEnum
{
    /// <summary>
    /// 文件名称创建规则
    /// </summary>
    public enum MyEnumCreateNameRule
    {
        时间格式,
        数字递增
    }
}
