namespace Framework.Global.Enviroment
{
    /// <summary>
    /// 排班周期类型
    /// </summary>
    public enum ShiftCycleType
    {
        /// <summary>
        /// 按天
        /// </summary>
        Day = 0,
        /// <summary>
        /// 按星期
        /// </summary>
        Week = 1,
        /// <summary>
        /// 按月
        /// </summary>
        Month = 2,
    }
}
