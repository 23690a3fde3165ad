/*
 * Forwards a date-time to the citizen data access object and returns the T_Citizen it gives back.
 */
using System;
using Framework.IDALBase;
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Entities;
namespace ElsaFen.MC.BLL.DeviceRecord
{
    public class RecordCitizen
    {
        IRecordCitizen tempDal = FactoryTC.CreateRecordCitizen();

        public T_Citizen GetInfo(DateTime dt)
        {
            return tempDal.GetLastInfo(dt);
        }
        
    }
}
