namespace ZENTANIX
{
    /// <summary>
    /// 打印消息委托
    /// </summary>
    /// <param name="msg">消息文本</param>
    /// <param name="rv">是否发生错误</param>
    public delegate void DelMsgHandle(string msg, bool rv);

    public delegate void DelUrlVisitHandle(string title);
    /// <summary>
    /// 操作电台类型
    /// </summary>
    public enum EnumOperRadio
    {
        /// <summary>
        /// 读电台
        /// </summary>
        Read,
        /// <summary>
        /// 写电台
        /// </summary>
        Write,
        /// <summary>
        /// Neither a read nor a write of the radio; the value when no operation applies.
        /// </summary>
        None
    }
}
