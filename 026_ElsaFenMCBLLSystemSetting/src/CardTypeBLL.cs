/*
 * Manages parking card types and checks whether a plate belongs to an enabled type-2 card type.
 * Each constructor call reloads all card types, ordered by id, into a static list shared by every
 * instance. Get returns that cached list, so later inserts or edits are not seen until another
 * instance is built. Errors come back as ErrorCode values or an empty table instead of exceptions.
 */
using System.Collections.Generic;
using Framework.Global.Enviroment;
using ElsaFen.MC.IDAL;
using Framework.Utility;
using ElsaFen.Common.Entities;
using System.Linq;
using System.Data;
using System;


namespace ElsaFen.MC.BLL.SystemSetting
{
    public class CardTypeBLL
    {
        private ICardType carTypeDal = FactoryTC.CreateCardType();
        /// <summary>
        /// The list is static and replaced on each construction. Get hands out this same list
        /// object, so all callers share it.
        /// </summary>
        public static List<park_car_type> ListParkCarType { get; private set; }
        public CardTypeBLL()
        {
            ListParkCarType = carTypeDal.FindAll().OrderBy(t => t.id).ToList();
        }
        public List<park_car_type> Get()
        {
            return ListParkCarType;
        }
        public ErrorCode AddInfo(park_car_type info)
        {
            try
            {
                object result = carTypeDal.Create(info);
                return result != null ? ErrorCode.Success : ErrorCode.UnKnow;
            }
            catch (Exception)
            {
                return ErrorCode.UnKnow;
            }
        }
        public Framework.Global.Enviroment.ErrorCode UpdateConfig(ElsaFen.Common.Entities.park_car_type info)
        {
            try
            {
                // This check reads the cached list, not the database. With no card types loaded,
                // the update is refused with OperateFailed before any write.
                List<ElsaFen.Common.Entities.park_car_type> model = this.Get();

                if (model == null || model.Count <= 0)
                {
                    return ErrorCode.OperateFailed;
                }

                else
                {
                    if (carTypeDal.Update(info))
                        return ErrorCode.Success;
                    else
                        return ErrorCode.UnKnow;
                }
            }
            catch (Exception )
            {
                return ErrorCode.UnKnow;
            }
        }
        /// <summary>
        /// 判断月卡车牌号是否超出月卡期限
        /// </summary>
        public DataTable GetCarNumberIsMonthCar(string carNumber)
        {
            DataTable dt = new DataTable();
            try
            {
                // The WHERE conditions on pn discard rows that the left joins keep without a
                // plate. Only plates that match, under enabled type-2 types, come back.
                string strSQL = "SELECT pt.name,pt.type,pa.debt,pn.car_number " +
                " FROM park_car_type pt " +
                " LEFT JOIN park_authorize pa ON pt.id= pa.car_type_id " +
                " LEFT JOIN park_car_number pn ON pa.car_number_id = pn.id " +
                " WHERE pt.enable_flag=TRUE AND pt.type=2 AND pn.car_number= '{0}'";


                // A null or empty plate returns the empty table without querying.
                if (string.IsNullOrEmpty(carNumber))
                    return dt;

                // Single quotes are doubled so that the plate stays inside the SQL string literal.
                // For example, A'1 becomes A''1.
                strSQL = string.Format(strSQL, carNumber.Replace("'", "''"));
                var source = carTypeDal.ExecuteDataSet(strSQL, null);
                if (source != null && source.Tables.Count > 0)
                    dt = source.Tables[0];


            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
            return dt;
        }
    }
}
