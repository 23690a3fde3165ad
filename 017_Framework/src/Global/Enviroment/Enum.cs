namespace Framework.Global.Enviroment
{
    /// <summary>
    /// 操作模式
    /// </summary>
    public enum OperationMode
    {
        /// <summary>
        /// 按金额计算薪金
        /// </summary>
        Salary = 0,
        /// <summary>
        /// 按小时计算薪金
        /// </summary>
        Hours = 1,
    }
    /// <summary>
    /// 节假日类型
    /// </summary>
    public enum HolidayCycleType
    {
        /// <summary>
        /// 固定日期
        /// </summary>
        FixedDate = 0,
        /// <summary>
        /// 每年同日
        /// </summary>
        CycleYear = 1,
        /// <summary>
        /// 每月同日
        /// </summary>
        CycleDate = 2,
    }
    /// <summary>
    /// 配置类型
    /// </summary>
    public enum ConfigType
    {
        /// <summary>
        /// Values are explicit and start at 1 because they are stored as numbers; do not renumber.
        /// </summary>
        EmailSet = 1,
        CollectionData = 2,
        AttCalculate = 3,
        SystemOption = 4
    }
    /// <summary>
    /// 日期类型
    /// </summary>
    public enum CalendarType
    {
        /// <summary>
        /// Values are persisted settings; new calendars must take new numbers.
        /// </summary>
        Normal = 0,//格里高高历
        Iran = 1,//伊朗
        Arabia = 2,//阿拉伯
    }
    /// <summary>
    /// 语言
    /// </summary>
    public enum Languages
    {
        /// <summary>
        /// 英文
        /// </summary>
        us,
        /// <summary>
        /// 西班牙文
        /// </summary>
        es,
        /// <summary>
        /// 阿拉伯文
        /// </summary>
        ar,
        /// <summary>
        /// 法文
        /// </summary>
        fr,
        /// <summary>
        /// 越南文
        /// </summary>
        vn,
        /// <summary>
        /// 俄文
        /// </summary>
        ru,
        /// <summary>
        /// 葡萄牙文
        /// </summary>
        pt,
        /// <summary>
        /// 泰文
        /// </summary>
        th,
        /// <summary>
        /// 日文
        /// </summary>
        ja,
        /// <summary>
        /// 德语
        /// </summary>
        de,
        /// <summary>
        /// 繁体中文
        /// </summary>
        cht,
        /// <summary>
        /// 土耳其
        /// </summary>
        tr,
        /// <summary>
        /// 意大利
        /// </summary>
        it,
        /// <summary>
        /// 希腊
        /// </summary>
        el,
        /// <summary>
        /// 简体中文
        /// </summary>
        cn
    }
    /// <summary>
    /// 合并日志
    /// </summary>
    public enum LogsType
    {
        /// <summary>
        /// 最新
        /// </summary>
        NewLogs = 0,
        /// <summary>
        /// 全部
        /// </summary>
        AllLogs = 1
    }
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum DatabaseKind
    {
        /// <summary>
        /// SQLite
        /// </summary>
        SQLite = 0,
        /// <summary>
        /// PostgreSQL
        /// </summary>
        PostgreSQL,
        /// <summary>
        /// MSSQL2005
        /// </summary>
        MSSQL,
        /// <summary>
        /// MySQL
        /// </summary>
        MYSQL,
        /// <summary>
        /// Oracle
        /// </summary>
        ORACLE,
        MySQL = MYSQL
    }
    /// <summary>
    /// 错误代码
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// 成功
        /// </summary>
        SAVESUCCEED = 0,
   
        /// <summary>
        /// 存储失败
        /// </summary>
        SAVEFAILED = 999,

        /// <summary>
        /// Pin重复
        /// </summary>
        REPEATPIN = 101,

        /// <summary>
        /// 卡号重复
        /// </summary>
        REPEATCARDNUMBER = 102,

        /// <summary>
        ///ID重复
        /// </summary>
        REPEATID = 103,

        /// <summary>
        ///IP重复
        /// </summary>
        REPEATIP = 104,

        /// <summary>
        ///Domain重复
        /// </summary>
        REPEATDOMAIN = 105,

        /// <summary>
        ///Name重复
        /// </summary>
        REPEATNAME = 106,
        /// <summary>
        ///门禁权限组重复
        /// </summary>
        REPEATACPRIVILEGE = 107,

        /// <summary>
        ///该设备已授权，不可修改时区
        /// </summary>
        HadAssigned = 108,

        /// <summary>
        /// 重复的数据
        /// </summary>
        RepeatData = 109,


        /// <summary>
        ///数据不存在
        /// </summary>
        DataNotExist = 404,

        // 同一含义的其他名称
        Success = SAVESUCCEED, SUCCESS = SAVESUCCEED, OK = SAVESUCCEED, FMT_OK = SAVESUCCEED, Succeed = SAVESUCCEED,
        FMT_ERR = SAVEFAILED, Failure = SAVEFAILED, SERVER_ERROR = SAVEFAILED, DB_ERROR = SAVEFAILED, DATAERROR = SAVEFAILED,
        ExceptionError = SAVEFAILED, OperateFailed = SAVEFAILED, UpdateFailed = SAVEFAILED, UpdateDataError = SAVEFAILED,
        HR_ADD_DEPARTMENT_ERROR = SAVEFAILED, HR_EDIT_DEPARTMENT_ERROR = SAVEFAILED, HR_DELETE_DEPARTMENT_ERROR = SAVEFAILED,
        FMT_ERR_109 = RepeatData, E_DUPLICATE = RepeatData, ROLE_HAS_EXIST = RepeatData, UserIsExist = RepeatData,
        RepeatUser = RepeatData, HR_ADD_DUMPLICATE_DEPARTMENT = RepeatData,
        FMT_ERR_404 = DataNotExist, E_DATA_NOT_EXIST = DataNotExist, NoExist = DataNotExist, OBJECT_NOT_FOUND = DataNotExist,
        NOT_HAVE_DATA = DataNotExist, HR_DEPARTMENT_NOT_EXIST = DataNotExist, UserNotFound = DataNotExist,
        /// <summary>
        /// 未知错误
        /// </summary>
        UnKnow = -1,
    }
    /// <summary>
    /// 数据窗体类型
    /// </summary>
    public enum GridType
    {
        /// <summary>
        /// Grid表格
        /// </summary>
        Grid,
        /// <summary>
        /// 卡片列表
        /// </summary>
        Card
    }
    /// <summary>
    /// 角色类别
    /// </summary>
    public enum RoleType
    {
        /// <summary>
        /// 普通管理员
        /// </summary>
        Normal,
        /// <summary>
        /// 超级管理员
        /// </summary>
        Admin,
        // 系统管理员角色
        SYSTEM = Admin,
        SuperAdminRole = Admin
    }
}
