namespace Framework.Global.Enviroment
{
    /// <summary>
    /// 排班类型
    /// </summary>
    public enum ScheduleCategory
    {
        /// <summary>
        /// 班次加入排班表
        /// </summary>
        Schedule = 0,
        /// <summary>
        /// 设置临时排班的班次（包括周定时器第二周）
        /// </summary>
        TempSchedule = 1,
        /// <summary>
        /// 假期
        /// </summary>
        Holiday = 2,
        /// <summary>
        /// 休息日
        /// </summary>
        OFFday = 3
    }
}
