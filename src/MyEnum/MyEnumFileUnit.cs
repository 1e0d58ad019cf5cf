namespace Li.CreateFile.MyEnum
{
    /// <summary>
    /// 文件大小单位
    /// </summary>
    public enum MyEnumFileUnit
    {
        KB,
        MB,
        GB
    }
}
