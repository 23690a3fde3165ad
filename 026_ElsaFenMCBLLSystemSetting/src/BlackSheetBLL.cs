/*
 * Reads, saves and removes ParkBlackSheet records through one data-access object. Lookup by car
 * number returns the first match or null. Update inserts when no stored record with the given id
 * is found, and updates it otherwise. Delete refuses an id of 0. Failures come back as null or
 * false instead of being thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Framework.IDALBase;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;
using Framework.Global.Enviroment;
using Framework.Utility;


namespace ElsaFen.MC.BLL.SystemSetting
{
    public class BlackSheetBLL
    {
        /// <summary>
        /// Each instance gets its own data-access object from the factory, and every method here
        /// goes through it.
        /// </summary>
        private IParkBlackSheet tempDal = FactoryTC.CreateParkBlackSheet();

        public List<ParkBlackSheet> GetAll()
        {
            return tempDal.FindAll().ToList();
        }
        /// <summary>
        /// 获取白名单
        /// </summary>

        public ParkBlackSheet GetBlackSheetByCarNO(string CarNO)
        {
            try
            {
                // CarNO is bound as the named parameter :CarNO from the hashtable. If several rows
                // share a car number, only the first is returned; no match gives null.
                string selectSQL = " from ParkBlackSheet b where CarNO=:CarNO ";
                Hashtable ht = new Hashtable();
                ht.Add("CarNO", CarNO);

                var queryInfos = tempDal.GetEntities(selectSQL, ht);
                return queryInfos.FirstOrDefault();
            }
            catch (Exception ex)
            {
                // The exception is logged and null is returned, so a failed query and an unknown
                // car number look the same to the caller.
                WriteException.Write(ex);
                return null;
            }
        }
        /// <summary>
        /// 更新白名单
        /// </summary>
        public bool Update(ParkBlackSheet info)
        {
            try
            {
                // A null result, or a stored record whose id is 0, means nothing is saved under
                // info.id, so the record is created. A null from Create counts as failure.
                var query = tempDal.GetEntity(info.id);
                if (query == null || query.id == 0)
                {
                    var result = tempDal.Create(info);
                    return result != null;
                }
                else
                {
                    bool reslut = tempDal.Update(info);
                    return reslut;
                } 

            }
            catch
            {
                return false;
            }
        }


      


        /// <summary>
        /// 删除白名单
        /// </summary>
        public bool Delete(ParkBlackSheet info)
        {
            try
            {
                //判断临时ID为0，暂时报错
                if (info.id == 0)
                {
                    return false;
                }

                // Exceptions from the delete become false without being logged.
                bool reslut = tempDal.Delete(info);
                return reslut;
            }
            catch
            {
                return false;
            }
        }


    }
}
