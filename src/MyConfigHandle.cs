/*
 * Names five operations on app.config settings: add, delete, update, select, set.
 */
namespace Li.CreateFile
{
    /// <summary>
    /// app.config文件的操作方式
    /// </summary>
    public enum MyConfigHandle
    {
        add,
        del,
        update,
        select,
        set
    }
}
