/*
 * park_recordout data access with per-user queries (a decimal charge, plus two int results
 * filtered by IP and event type) and a duplicate check on park, car number and exit time.
 */
using System;
using Framework.IDALBase;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.MC.IDAL
{
    public interface IRecordOut : IDALBasicBase<park_recordout>
    {
        decimal GetUserCharge4(int UserID);

        int GetFreeOutByUserID(int UserID, string IP, int EventType);

        int GetOpenHandByUserID(int UserID, string IP, int EventType);

        bool HasSameRecord(int parkID, string carNO, DateTime recordOutTime);
    }
}
