using System.Collections.Generic;
using System.Data;
using Framework.IBIZBase;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.IBIZ
{
    /// <summary>
    /// Card issuing operations on IssueManage records; the record argument accompanies the card
    /// change it documents.
    /// </summary>
    public interface IIssueManage : IBIZBasicBase<IssueManage>
    {

        /// <summary>
        /// 批量添加车卡信息
        /// </summary>
        /// <param name="ListCarInfo">车卡信息集合</param>
        /// <returns>添加是否成功</returns>
        bool AddBach(List<IssueManage> ListCarInfo, IssueManageRecord IssueRecord);
        /// <summary>
        /// 延期
        /// </summary>
        /// <param name="Info">月租车卡信息</param>
        /// <returns>是否延期成功</returns>
        bool Defer(IssueManage Info, IssueManageRecord IssueRecord);

        /// <summary>
        /// 挂失
        /// </summary>
        /// <param name="Info">月租车卡信息</param>
        /// <returns>是否挂失成功</returns>
        bool Lost(IssueManage Info, bool IsLostNOIssueCard = false);


        /// <summary>
        /// 挂失
        /// </summary>
        /// <param name="Info">月租车卡信息</param>
        /// <returns>是否挂失成功</returns>
        bool Lost_(IssueManage Info);

        /// <summary>
        /// 换卡
        /// </summary>
        /// <param name="Info">车卡信息</param>
        /// <param name="OldIDNO">原卡的卡片信息</param>
        /// <param name="OldICNO">原卡的卡片信息</param>
        /// <returns>是否换卡成功</returns>
        bool Exchange(IssueManage Info, string OldIDNO, string OldICNO);

        /// <summary>
        /// 补卡
        /// </summary>
        /// <param name="Info">车卡信息</param>
        /// <param name="OldIDNO">原卡的卡片信息</param>
        /// <param name="OldICNO">原卡的卡片信息</param>
        /// <returns>是否补卡成功</returns>
        bool Reissue(IssueManage Info, string OldIDNO, string OldICNO);

        /// <summary>
        /// 根据卡片内部编号取得发卡管理对象实例
        /// </summary>
        /// <param name="IDNO">卡片内部编号</param>
        /// <returns>发卡管理实例</returns>
        IssueManage GetByIDNO(string IDNO);

        /// <summary>
        /// 根据逻辑卡号取得月租车卡信息
        /// </summary>
        /// <param name="ICNO">逻辑卡号</param>
        /// <returns>月租卡信息</returns>
        IssueManage GetByICNO(string ICNO);

        /// <summary>
        /// 根据车牌取得月租车卡信息
        /// </summary>
        /// <param name="CarNO">车牌号</param>
        /// <returns>月租卡信息</returns>
        IssueManage GetByCarNO(string CarNO);

        /// <summary>
        /// 根据车牌号取得月租车备用车牌对照表中的实体
        /// </summary>
        /// <param name="CarNO">车牌号</param>
        /// <returns>车牌实体</returns>
        park_car_number GetPersonCarNO(string CarNO);

        /// <summary>
        /// 取得所有备用车牌实体
        /// </summary>
        /// <returns>备用车牌实体列表</returns>
        List<park_car_number> GetPersonCarNOALL();

        /// <summary>
        /// The filter string format is defined by the implementation.
        /// </summary>
        List<IssueManage> GetByFilter(string Filter);

        DataSet GetParkAuthorize(string endtime);
    }
}
