/*
 * Two entry points share one join. GetSubin honours the template's selection checkbox and
 * NewGetSubin ignores it; both return an empty string when there is nothing to join.
 */
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.UI.Report
{
    /// <summary>
    /// 报表的人员条件：模板中选择的人员ID，以逗号分隔（如 "3,7,12"），供查询的 in(...) 使用；
    /// 空串表示不限人员。
    /// </summary>
    public static class GenerateSubCriteria
    {
        /// <summary>
        /// 只有模板勾选了人员列表时才给出条件。
        /// </summary>
        public static string GetSubin(AttendanceReportTemplateEntity templateEntity)
        {
            if (!templateEntity.SelectEmployeeListChecked) return string.Empty;
            return NewGetSubin(templateEntity);
        }

        /// <summary>
        /// 直接取模板中的人员列表，不看是否勾选。
        /// </summary>
        public static string NewGetSubin(AttendanceReportTemplateEntity templateEntity)
        {
            // A null list yields the empty string, and an empty list also joins to the empty
            // string.
            if (templateEntity.SelectedEmployeesList == null) return string.Empty;
            return string.Join(",", templateEntity.SelectedEmployeesList);
        }
    }
}
