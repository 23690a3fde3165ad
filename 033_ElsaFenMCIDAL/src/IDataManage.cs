/*
 * Database maintenance: connection test, backup, restore, database creation, date-based clearing
 * of several record kinds, editing or deleting in-park vehicle records, and archiving.
 * FactoryTC.CreateDataProcess supplies the implementation.
 */
using System;
using Framework.IDALBase;
using ElsaFen.Common;

namespace ElsaFen.MC.IDAL
{
    public interface IDataManage : IDALBase
    {
        bool TestConnection();
        //恢复
        bool ExecuteRestore(string strPort, string strUser, string strDBName, string path);
        //备份
        bool ExecuteBackUp(string strPath);
        bool CreateDataBase(string DatabaseName);
        //清除脱机记录
        bool ClearOffineRecord(DateTime dt);
        //清除事件记录
        bool ClearEventLog(DateTime dt);
        //清除进场记录
        bool ClearRecordIn(DateTime dt);
        //清除归档记录
        bool ClearRecordArchive(DateTime dt);

        //修改在场车辆
        bool UpdateRecordIn(int ID, string NewCarNO);
        //删除在场车辆
        bool DeleteRecordIn(int ID);
        //删除在场车辆
        bool DeleteRecordIn(DateTime StartTime, DateTime EndTime);
        //删除在场车辆
        bool DeleteRecordIn(DateTime StartTime, DateTime EndTime, string CarNO);

        bool RecordArchive(DateTime dt);

    }
}
