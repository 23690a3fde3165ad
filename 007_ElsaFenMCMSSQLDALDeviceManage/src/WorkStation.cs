using Framework.DBAccess;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.MSSQLDAL.DeviceManage
{
    /// <summary>
    /// Station
    /// </summary>
    public class WorkStation : BaseDAL<park_workStation>, IDAL.IWorkStation
    {

    }
}
