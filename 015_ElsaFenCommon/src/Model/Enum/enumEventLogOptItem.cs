/*
 * Logged operation items grouped by hundreds: 100s basic info, 200s user, 300s card, 400s device,
 * 500s data, 600s reports and 700 settings. The hundreds digit equals the matching
 * enumEventLogOptType value; for example CardIssue 301 gives 3, which is CardManage.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumEventLogOptItem
    {
        BasicInfoAdd = 100,
        BasicInfoEdit = 101,
        BasicInfoDelete = 102,

        UserLogin = 200,
        UserChangePWD = 201,
        UserGetOffWork = 202,
        UserPermissionSetting = 203,

        CardInit = 300,
        CardIssue = 301,
        CardEdit = 302,
        CardLost = 303,
        CardUnLoad = 304,
        CardDefer = 305,
        CardCharge = 306,
        CardQuit = 307,
        CardHuan = 308,
        CardBu = 309,
        CardMoveMoney = 310,
        CardQuitMoney = 311,
        CardQuitMoneyNoCard = 312,
        /// <summary>
        /// Numbering jumps from 312 to 316 here.
        /// </summary>
        ManageCardIssue=316,

        /// <summary>
        /// Plan items sit in the card block at 321 to 323.
        /// </summary>
        AddPlanInfo=321,
        EditPlanInfo=322,
        DeletePlanInfo=323,

        DeviceInit = 400,
        DeviceSetTime = 401,
        DeviceSetChargingStandard = 402,
        DeviceParamsDownLoad = 403,
        DeviceOpenGate = 404,
        DeviceOpenDoor = 405,
        DeviceGetOfflineRecord = 406,
        DeviceDownLoadCards = 407,

        DatabaseRestore = 500,
        DatabaseBackup = 501,
        DataArchive = 502,
        DataUpload = 503,
        DataDownload = 504,
        DataClean = 505,
        DataReceive = 506,
        DeleteOutOfDateImage = 507,
        DeleteOutOfDateLog = 508,
        DeleteRecordTCIn = 509,
        DeleteOutOfDateRpt = 510,
        DeleteOutOfDateDBBackFiles = 511,

        ReportQuery = 600,
        ReportToExcel = 601,
        ReportToXML = 602,
        ReportToPrinter = 603,

        /// <summary>
        /// The only item in the 700 block; Others, 8, has no block.
        /// </summary>
        SystemSetting = 700,
    }
}
