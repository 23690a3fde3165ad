namespace Framework.Global.Enviroment
{
    /// <summary>
    /// 二级菜单
    /// </summary>
    public enum EnumSecondMenu
    {
        /// <summary>
        /// Members are numbered implicitly from 0 in this order, so any value persisted or compared
        /// numerically changes if entries are inserted or moved; add new menus only at the end.
        /// </summary>
        Guide,//入门指南菜单
        System,//系统管理菜单
        EmailSet,//邮件设置菜单
        PlanTask,//计划任务
        User,//用户管理
        Role,//角色管理
        OperatorLog,//操作日志
        Database,//数据库配置
        Device,//设备管理
        ParkArea,//区域人事
        ParkAreaEx,//区域自定义属性
        WorkStation,//工作地点 
        Employees,//人事档案 
        Department,//人事部门
        Issue,//签发
        TempIssue,//临时授权
        MonthIssue,//月度授权
        MonthDefer,//月度延期
        Park,//停车场
        Financial,//财务管理
        DataSync,//数据同步
        DeviceManagement,//定位器设备管理
        TerminalGroup,//定位器分组管理
        TempStandard,//零时计算标准
        MonthStandard,//月度计算标准
        OverTimeStandard,//加班计算标准
        DiscountPolicy,//优惠制度
        DiscountShop,//优惠商品
        BC,//BC商务中心
        FinancialConfirm,//财务确认
        BalckSheet,//黑名单
        DataManage,//数据管理
        ImportExport,//导入导出
        Punches,//补签
        Message,//人事短信
        AccessSettings,//门禁参数设置
        EmployeeReport,//人事报表
        AttReport,//考勤报表
        AccessReport,//门禁报表
        SalaryExport,//薪金导出
        Rules,//换证规则
        DvLog,//设备日志
        TimeLog,//考勤日志
        UserLog,//人事日志
        EmrLog,//门禁日志
        MobilePay,
        RecordInClear
    }
}
