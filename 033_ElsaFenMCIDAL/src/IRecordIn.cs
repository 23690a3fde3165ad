/*
 * Data access for park_recordin rows, obtained through FactoryTC.CreateRecordIn and keyed mostly
 * by park ID. GetTCCarIn is overloaded to return a list or a single row, narrowed by car number,
 * time, entry type or RecordAccuracy.
 */
using System;
using System.Collections.Generic;
using Framework.IDALBase;
using ElsaFen.Common.Entities;
using System.Data;
using ElsaFen.Common.Model.Enum;


namespace ElsaFen.MC.IDAL
{
    public interface IRecordIn : IDALBasicBase<park_recordin>
    {
        DateTime GetServerTime();

        List<park_recordin> GetTCCarIn(int ParkID);
        List<park_recordin> GetALL(int ParkID, string Filter);
        park_recordin GetTCCarIn(int ParkID, string CarNO, DateTime dateTime);
        park_recordin GetTCCarIn(int ParkID, string CarNO);
        park_recordin GetTCCarIn(int ParkID, string CarNO, enumDeviceEntryType enumDeviceEntryType);
        park_recordin GetTCCarIn(int ParkID, string CarNO, enumDeviceEntryType enumDeviceEntryType,int RecordAccuracy);

        /// <summary>
        /// This overload differs from GetTCCarIn(ParkID, CarNO) only by the trailing int, yet it
        /// returns a list instead of one row.
        /// </summary>
        List<park_recordin> GetTCCarIn(int ParkID, string CarNO, int RecordAccuracy);

        DataTable GetDeviceQtyInfo(int ParkID,bool CountAllCardOnlyFlag);
        
        DataTable GetCarInOut(DateTime date);

        bool HasSameRecord(int parkID, string carNO, DateTime recordinTime);

        bool DeleteSameRecord(int parkID, string carNO, DateTime recordinTime);
        bool Edit(ElsaFen.Common.Entities.park_recordin Info);

        bool Person_HasCarInPark(string CarNO);
        /// <summary>
        /// Delete(int) and the entity overload of DeleteSameRecord return int. The (parkID, carNO,
        /// recordinTime) overload of DeleteSameRecord returns bool instead.
        /// </summary>
        int Delete(int ID);
        int DeleteSameRecord(ElsaFen.Common.Entities.park_recordin info);

    }
}
