/*
 * Lists, looks up, deletes and saves park records through one data-access object. Update inserts
 * through the private Add when GetByID finds no stored record with a positive id, and updates
 * otherwise. Delete passes straight to the data-access object and lets exceptions reach the
 * caller.
 */
using System.Collections.Generic;
using Framework.Global.Enviroment;
using ElsaFen.MC.IDAL;
using Framework.Utility;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.BLL.SystemSetting
{
    public class ParkBLL
    {
        private IPark Dal = FactoryTC.CreatePark();
        public List<park> Get()
        {
            return new List<park>(Dal.FindAll());
        }
        ErrorCode Add(park Info)
        {
            try
            {
                object result = Dal.Create(Info);
                return result != null ? ErrorCode.Success : ErrorCode.UnKnow;
            }
            catch
            {
                return ErrorCode.UnKnow;
            }
        }

        public bool Delete(park info)
        {

            bool result = Dal.Delete(info);
 
            return result;
             
        }
        public park GetByID(int ID)
        {
            var queryInfo = Dal.GetEntity(ID);


            return queryInfo;
        }
        public ErrorCode Update(park info)
        {
            try
            {
                var updateInfo = this.GetByID(info.id);
                // Example: info.id = 5 with a stored row updates that row, while info.id = 0 is
                // inserted.
                if (updateInfo != null && updateInfo.id > 0)
                {

                    if (Dal.Update(info))
                        return ErrorCode.Success;
                    else
                        return ErrorCode.UnKnow;
                }
                else
                {

                    return Add(info);
                }
            }
            catch
            {
                return ErrorCode.UnKnow;
            }
        }
    }
}
