namespace Li.CreateFile.MyEnum
{
    /// <summary>
    /// 文件大小递增类型
    /// </summary>
    public enum MyEnumIncreaseType
    {
        固定增长,
        百分比增长
    }
}
