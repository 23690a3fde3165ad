/*
 * Keeps an in-memory cache of in/out records whose id lies within 10000 of the highest stored id.
 * The constructor fills it from the full table, and a successful batch add reloads it the same
 * way. The single-add path appends to the cache instead. Lookups by in/out ID read only the cache,
 * while the max-ID query reads the whole table.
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
    public class DeviceRecordInOutBLL
    {


        List<DeviceRecordInOut> listLast10000 = new List<DeviceRecordInOut>();

        IDeviceRecordInOut tempDal = FactoryTC.CreateDeviceRecordInOut();

        public DeviceRecordInOutBLL()
        {
            ReLoad();
        }

        public bool AddBatchDeviceInOut(List<object> listInOutRecord)
        {

            bool result = tempDal.BatchAddEntity(listInOutRecord);

            if (result)
            {
                ReLoad();
            }

            return result;

        }

        /// <summary>
        /// 新增脱机出入场记录，成功后加入缓存（不重新加载全表）
        /// </summary>
        public bool AddDeviceInOut(List<object> listInOutRecord)
        {
            bool result = tempDal.BatchAddEntity(listInOutRecord);
            if (result)
                listLast10000.AddRange(listInOutRecord.OfType<DeviceRecordInOut>());
            return result;
        }

        private void ReLoad()
        {
            int recordIndex = 0;
            IList<DeviceRecordInOut> list = tempDal.FindAll();

            if (list != null && list.Count > 0)
                recordIndex = list.Max(i => i.id);

            // With a max id of 25000, only ids above 15000 are kept. With no rows, recordIndex
            // stays 0 and the result is empty.
            var tempList = list.Where(r => r.id > (recordIndex - 10000));

            listLast10000 = tempList.ToList();
        }

        public int GetMaxDeviceInOrOutID(int deviceID, string deviceip)
        {
            int result = 0;
            // Searches all stored records, so older records for this device are counted too.
            List<DeviceRecordInOut> list = tempDal.FindAll().Where(r => r.DeviceID.Equals(deviceID) && r.DeviceIP.Equals(deviceip)).ToList();

            if (list != null && list.Count > 0)
                result = list.Max(i => i.DeviceInOrOutID);
            return result;
        }

        public DeviceRecordInOut GetDeviceInOrOut(int ID, string deviceip)
        {

            List<DeviceRecordInOut> list = listLast10000.Where(r => r.DeviceInOrOutID.Equals(ID) && r.DeviceIP.Equals(deviceip)).ToList();

            // Returns null when no cached record matches, including records older than the window.
            return list.FirstOrDefault();
        }

        public List<DeviceRecordInOut> GetAllInOutInDB()
        {
            // Returns the cached list itself, so changes made by callers alter the cache.
            return listLast10000;
        }


    }
}
