/*
 * Wraps the charge-record data access object. Batch inserts pass straight through, and the highest
 * charge ID for a device is found by scanning every stored record that matches its device ID and
 * IP.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Framework.IDALBase;
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Entities;
namespace ElsaFen.MC.BLL.DeviceRecord
{
    public class DeviceChargeRecordBLL
    {
        IDeviceChargeRecord tempDal = FactoryTC.CreateDeviceChargeRecord();


        public bool AddBatchDeviceChargeRecord(List<object> listDeviceChargeRecord)
        {

            return tempDal.BatchAddEntity(listDeviceChargeRecord);

        }

        public int GetMaxDeviceChargeID(int deviceID, string deviceip)
        {
            int result = 0;
            List<DeviceRecordCharge> list = tempDal.FindAll().Where(t => t.DeviceID.Equals(deviceID) && t.DeviceIP.Equals(deviceip)).ToList();

            // An empty match yields 0 instead of letting Max throw on an empty list.
            if (list != null && list.Count > 0)
                result = list.Max(i => i.DeviceChargeID);
            return result;
        }
    }
    
}
