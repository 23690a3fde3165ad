using System;
using ElsaFen.MC.Controlor.ControllerBase;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.DeviceRecord;
using ElsaFen.MC.BLL.IssueManage;
using Framework.ModelBase;
namespace ElsaFen.MC.Controlor.DeviceRecord
{
    /// <summary>
    /// 车辆入场记录
    /// </summary>
    public class RecordIn : ControlBase<park_recordin>
    {

        /// <summary>
        /// 实例化对象
        /// </summary>
        private ElsaFen.MC.BLL.DeviceRecord.RecordIn recordInBiz = null;
        /// <summary>
        /// 实例化对象
        /// </summary>
        private Issue issueBiz = null;
        /// <summary>
        /// 类构造函数
        /// </summary>
        public RecordIn()
        {
            // Biz is set from this instance, so it must be created first.
            recordInBiz = new ElsaFen.MC.BLL.DeviceRecord.RecordIn();
            //解决问题：滞留车权限导入。实例化权限发行业务
            issueBiz = new Issue();
            //赋值给基类，自动实现其他操作
            Biz = this.recordInBiz;
        }
        /// <summary>
        /// 获取权限
        /// </summary>
        public IssueManage GetIssueInfo(string CarNO)
        {
            IssueManage issueInfo = issueBiz.GetByCarNO(CarNO);
            // Fall back when no permission exists or its start date is later than today; comparing
            // with the start of tomorrow means a permission starting at any time today still counts.
            if (issueInfo == null || issueInfo.strat_time >= DateTime.Now.Date.AddDays(1))
            {
                //读权限失败则获取临时权限
                issueInfo = this.issueBiz.GetByCarNO(string.Empty);
                // With no temporary permission either, an empty IssueManage is returned rather
                // than null.
                if (null == issueInfo)
                    return new IssueManage();
                issueInfo.NameEx = crm.GetString("Temporarystaff", "");
                issueInfo.ParkCarNO = new park_car_number();
                // Find returns null if no card type has code "01", leaving park_car_type null.
                issueInfo.park_car_type = EnvironmentInfo.ListCardTypeInfo.Find(v => v.code == "01");
                issueInfo.ParkCarNO.employee = new Employee(crm.GetString("Temporarystaff", ""),"");
            }
            return issueInfo;
        }
    }

}
