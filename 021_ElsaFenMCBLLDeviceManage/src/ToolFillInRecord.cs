/*
 * Finds and fills the entry and exit records of a vehicle passing a channel, using queries on
 * Env.bizRecord. Queries are scoped by the static ParkID read from the local device area, while
 * the records are stamped with EnvironmentInfo.ParkID, the current channel and the first logged-in
 * user. The "Big" methods search entries made at ordinary In devices, and the "Small" methods
 * search entries made at SelfService devices. Each validity check writes its verdict into
 * cardInfo.InOutValid and returns the filled record, so a caller reads both. The MultiMonthInOut
 * and MultiTempInOut settings let monthly or temporary cards pass when no matching entry exists.
 */
using System.Collections.Generic;
using System.Linq;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model.Enum;
using Framework.Utility;
using ElsaFen.MC.BLL.SystemSetting;
namespace ElsaFen.MC.BLL.DeviceManage
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    class ToolFillInRecord
    {
        /// <summary>
        /// This value is read once, when the class is first used. EnvironmentInfo.LocalInfo, with
        /// its area, lot and park, must therefore be loaded before any method here runs, and a
        /// later change of the local area is not seen.
        /// </summary>
        private static int ParkID = Common.Entities.EnvironmentInfo.LocalInfo.parkDeviceArea.park_parking_area.Park.id;

        public static park_parking_meter GetRecordInfoBigIn(IssueManage cardInfo, park_channel deviceInfo, park_parking_meter recordInfoOut)
        {
            // The entry lookup passes the exit time and event type of the outgoing record. Its
            // last argument is true only for card type 1.
            park_recordin recordIn = null;
            //查找车辆入场记录

            recordIn = Env.bizRecord.GetTCCarIn(ParkID, cardInfo.ParkCarNO.car_number, enumDeviceEntryType.In, recordInfoOut.Park_recordout.check_out_time, recordInfoOut.Park_recordout.enumEventType, cardInfo.park_car_type.type == 1);


            if (recordIn != null)
            {
                // A serial is assigned only once. It is a 17-digit timestamp down to milliseconds
                // followed by 4 random digits, 21 characters in all, and it is saved at once so
                // later exits see it.
                if (string.IsNullOrEmpty(recordIn.Parkingserial))  //避免多个车出场导致更新为null
                {
                    recordIn.Parkingserial = System.DateTime.Now.ToString("yyyyMMddHHmmssfff")+ PYun.Utils.RandomUtil.RandomNumeric(4);
                    Env.bizRecord.Update(recordIn);
                }
                recordInfoOut.Park_recordin = recordIn;
                // The exit plate always ends up equal to the entry's plate; the card's plate
                // survives only when the two already match.
                recordInfoOut.Park_recordout.car_number = cardInfo.ParkCarNO.car_number;
                if (recordIn.car_number != recordInfoOut.Park_recordout.car_number)
                {
                    recordInfoOut.Park_recordout.car_number = recordIn.car_number;
                }

                // An entry made at a self-payment or cancel-charge device marks the exit as
                // already charged.
                if (recordIn.DeviceEntryType == enumDeviceEntryType.SelfPayment || recordIn.DeviceEntryType == enumDeviceEntryType.cancelcharge)
                {
                    recordInfoOut.HasCharge = true;
                }

            }



            // These fields are filled whether or not an entry was found. LoginManagement.loginUser
            // must hold at least one user, because FirstOrDefault on an empty list gives null and
            // reading id then throws.
            recordInfoOut.Park_recordout.ParkID = EnvironmentInfo.ParkID;
            recordInfoOut.Park_recordout.channel_out_id = deviceInfo.id;
            recordInfoOut.Park_recordout.channel_Out_Name = deviceInfo.name;
            recordInfoOut.Park_recordout.channel_state = deviceInfo.state;
            recordInfoOut.Park_recordout.user_id = LoginManagement.loginUser.FirstOrDefault().id; ;

            return recordInfoOut;
        }
        public static park_recordin Get_Recordin(IssueManage cardInfo, int id)
        {
            park_recordin recordIn = null;
                // Matches by offline id within this park and the card's plate; the overload below
                // matches by record id alone.
                recordIn = Env.bizRecord.GetTCCarInByOfflineID(ParkID, cardInfo.ParkCarNO.car_number, id);

            return recordIn;
        }

        public static park_recordin Get_Recordin(int id)
        {
            park_recordin recordIn = null;
            recordIn = Env.bizRecord.GetTCCarInByID(id);

            return recordIn;
        }

        /// <summary>
        /// 获取小车场出场记录
        /// </summary>
        /// <param name="cardInfo"></param>
        /// <param name="deviceInfo"></param>
        /// <param name="recordInfoOut"></param>
        /// <returns></returns>
        public static park_parking_meter GetRecordInfoSmallIn(IssueManage cardInfo, park_channel deviceInfo, park_parking_meter recordInfoOut)
        {
            park_recordin recordIn = null;

            // Unlike GetRecordInfoBigIn, this searches only SelfService entries with a Normal
            // event, assigns no serial and sets no charge flag.
            recordIn = Env.bizRecord.GetTCCarIn(ParkID, cardInfo.ParkCarNO.car_number, enumDeviceEntryType.SelfService, recordInfoOut.Park_recordout.check_out_time, enumEventTypeTC.Normal, false);
            if (recordIn != null)
            {
                recordInfoOut.Park_recordin = recordIn;

                recordInfoOut.Park_recordout.car_number = cardInfo.ParkCarNO.car_number;
            }


            recordInfoOut.Park_recordout.ParkID = EnvironmentInfo.ParkID;
            recordInfoOut.Park_recordout.channel_out_id = deviceInfo.id;
            recordInfoOut.Park_recordout.channel_Out_Name = deviceInfo.name;
            recordInfoOut.Park_recordout.channel_state = deviceInfo.state;
            recordInfoOut.Park_recordout.user_id = LoginManagement.loginUser.FirstOrDefault().id; ;

            return recordInfoOut;
        }


        /// <summary>
        /// 大车场入场时检测出场有效性  并填充检票信息
        /// </summary>
        /// <param name="cardInfo"></param>
        /// <param name="deviceInfo"></param>
        /// <param name="recordIn"></param>
        /// <returns></returns>
        public static park_recordin CheckInOutValidBigIn(IssueManage cardInfo, park_channel deviceInfo, park_recordin recordIn)
        {


                try
                {

                    // The incoming record's plate is aligned with the matching earlier entry. The
                    // card is marked valid whether or not a match exists, so this check never
                    // rejects. If the lookup throws, the exception is logged and the record comes
                    // back without its channel and user fields.
                    var maxCar = Env.bizRecord.GetTCCarIn(ParkID, cardInfo.ParkCarNO.car_number, enumDeviceEntryType.In, recordIn.check_in_time, recordIn.enumEventType, cardInfo.park_car_type.type == 1);
                    cardInfo.InOutValid = enumCardInOutValid.valid;
                    if (maxCar != null)
                    {
                        recordIn.car_number = maxCar.car_number;
                    }
                recordIn.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
                recordIn.ParkID = EnvironmentInfo.ParkID;
                recordIn.channel_in_id = deviceInfo.id;
                recordIn.channel_in_Name = deviceInfo.name;
                recordIn.channel_state = deviceInfo.state;
                recordIn.UserAuth = LoginManagement.loginUser.FirstOrDefault();
            }
                catch (System.Exception ex)
                {
                    WriteException.Write(ex);
                }

            return recordIn;
        }

        public static List<park_recordin> CheckInOutValidBigInByParseri(string parkseris)
        {
            List<park_recordin> recordIn = null;
            try
            {
                // The serial is placed in a where-clause with its single quotes doubled and null
                // treated as empty; for example, ab'c gives parkingserial='ab''c'. Any failure
                // yields an empty list.
                recordIn = Env.bizRecord.GetTCCarInByseric(ParkID, string.Format(" parkingserial='{0}'", (parkseris ?? string.Empty).Replace("'", "''")));
            }
            catch (System.Exception ex)
            {
                WriteException.Write(ex);
                recordIn = new List<park_recordin>();
            }
            return recordIn;
        }

        /// <summary>
        /// 大车场入场时检测出场有效性  并填充检票信息
        /// </summary>
        /// <param name="cardInfo"></param>
        /// <param name="deviceInfo"></param>
        /// <param name="recordIn"></param>
        /// <returns></returns>
        public static park_recordin AreaCheckInOutValidBigIn(IssueManage cardInfo, park_channel deviceInfo, park_recordin recordIn, string Sql = "")
        {
            try
            {
                // Sql is passed to the lookup as an extra condition. A match is returned in place
                // of the given record, and no match returns a blank park_recordin. The given
                // record comes back only if the lookup throws, and InOutValid is set to valid
                // unless it throws.
                var maxCar = Env.bizRecord.GetTCCarIn(ParkID, cardInfo.ParkCarNO.car_number, enumDeviceEntryType.In, recordIn.check_in_time, Sql, recordIn.enumEventType, cardInfo.park_car_type.type == 1);

                cardInfo.InOutValid = enumCardInOutValid.valid;
                if (maxCar != null)
                {
                    return maxCar;
                }
                else
                {
                    recordIn = new park_recordin();
                }
            }
            catch (System.Exception ex)
            {
                WriteException.Write(ex);
            }
            return recordIn;
        }


        /// <summary>
        /// 小车场入场时检测出场有效性
        /// </summary>
        /// <param name="cardInfo"></param>
        /// <param name="deviceInfo"></param>
        /// <param name="recordIn"></param>
        /// <returns></returns>
        public static park_recordin CheckInOutValidSmallIn(IssueManage cardInfo, park_channel deviceInfo, park_recordin recordIn)
        {
            park_recordin recordInOut = null;
                    // No In entry gives valid when the multi in/out setting for this card kind is
                    // 1, else noEntryRecord. An In entry plus a SelfService entry with a positive
                    // ParkID gives valid under that same setting, else errorEntryRecordExist. An
                    // In entry without such a SelfService entry gives valid.
                    recordInOut = Env.bizRecord.GetTCCarIn(ParkID, cardInfo.ParkCarNO.car_number,enumDeviceEntryType.In, recordIn.check_in_time, enumEventTypeTC.Normal, false);

                    if (recordInOut == null)
                    {
                        if ((EnvironmentInfo.CurrentSystemInfo.MultiMonthInOut == 1 && cardInfo.park_car_type.enumtype == enumCardTypeType.monthlyLimit)
                                ||
                                (EnvironmentInfo.CurrentSystemInfo.MultiTempInOut == 1 && cardInfo.park_car_type.enumtype == enumCardTypeType.temparary))
                        {
                            cardInfo.InOutValid = enumCardInOutValid.valid;
                        }
                        else
                        {
                            cardInfo.InOutValid = enumCardInOutValid.noEntryRecord;
                        }
                    }
                    else
                    {
                        //判断是否是自助入场
                        recordInOut = Env.bizRecord.GetTCCarIn(ParkID, cardInfo.ParkCarNO.car_number, enumDeviceEntryType.SelfService, recordIn.check_in_time, enumEventTypeTC.Normal, false);
                        if (recordInOut != null && recordInOut.ParkID > 0)
                        {
                            if ((EnvironmentInfo.CurrentSystemInfo.MultiMonthInOut == 1 && cardInfo.park_car_type.enumtype == enumCardTypeType.monthlyLimit)
                                ||
                                (EnvironmentInfo.CurrentSystemInfo.MultiTempInOut == 1 && cardInfo.park_car_type.enumtype == enumCardTypeType.temparary))
                            {
                                cardInfo.InOutValid = enumCardInOutValid.valid;
                            }
                            else
                            {
                                cardInfo.InOutValid = enumCardInOutValid.errorEntryRecordExist;
                            }

                        }
                        else
                        {
                            cardInfo.InOutValid = enumCardInOutValid.valid;
                        }

                    }

            // The channel and user fields are stamped in every case.
            recordIn.ParkID = EnvironmentInfo.ParkID;
            recordIn.channel_in_id = deviceInfo.id;
            recordIn.channel_in_Name = deviceInfo.name;
            recordIn.channel_state = deviceInfo.state;
            recordIn.UserAuth = LoginManagement.loginUser.FirstOrDefault();
            return recordIn;
        }


        public static park_recordin OneLotMultiyCarFindRecordin(int psersonid)
        {
            // Only this lookup is scoped by ParkID; the person, plate and update calls below go
            // straight to Env.bizRecord without it.
            return Env.bizRecord.OneLotMultiyCarFindRecordin(ParkID, psersonid);
        }

        /// <summary>
        /// 小车场出场时检测入场有效性
        /// </summary>
        /// <param name="cardInfo"></param>
        /// <param name="deviceInfo"></param>
        /// <param name="recordInfo"></param>
        /// <returns></returns>
        public static park_parking_meter CheckInOutValidSmallOut(IssueManage cardInfo, park_channel deviceInfo, park_parking_meter recordInfo)
        {
            park_recordin recordIn = null;

                // When no SelfService entry exists the exit is still valid, and a placeholder
                // entry is built or completed instead, so this check never rejects a car.
                recordIn = Env.bizRecord.GetTCCarIn(ParkID, cardInfo.ParkCarNO.car_number, enumDeviceEntryType.SelfService, recordInfo.Park_recordout.check_out_time, enumEventTypeTC.Normal, false);
                if (recordIn != null)
                {
                    cardInfo.InOutValid = enumCardInOutValid.valid;
                    recordInfo.Park_recordin = recordIn;

                    recordInfo.Park_recordout.car_number = cardInfo.ParkCarNO.car_number;
                }
                else
                {
                    if (recordInfo.Park_recordin == null) recordInfo.Park_recordin = new park_recordin();

                    // A year of 2000 or earlier, which includes an unset DateTime, counts as no
                    // entry time, so the exit time is used.
                    if (recordInfo.Park_recordin.check_in_time.Year <= 2000)
                    {
                        recordInfo.Park_recordin.check_in_time = recordInfo.Park_recordout.check_out_time;
                    }

                    // The current channel stands in for the entry channel only when no entry
                    // channel name is set.
                    if (recordInfo.Park_recordin.channel_in_Name == null || recordInfo.Park_recordin.channel_in_Name == "")
                    {
                        recordInfo.Park_recordin.channel_in_id = deviceInfo.id;
                        recordInfo.Park_recordin.channel_in_Name = deviceInfo.name;
                    }

                    cardInfo.InOutValid = enumCardInOutValid.valid;
                }



            recordInfo.Park_recordout.channel_out_id = deviceInfo.id;
            recordInfo.Park_recordout.channel_Out_Name = deviceInfo.name;
            recordInfo.Park_recordout.channel_state = deviceInfo.state;
            recordInfo.Park_recordout.user_id = LoginManagement.loginUser.FirstOrDefault().id; ;

            recordInfo.ParkID = EnvironmentInfo.ParkID;

            return recordInfo;
        }

        /// <summary>
        /// 出场时检测入场有效性
        /// </summary>
        /// <param name="cardInfo"></param>
        /// <param name="deviceInfo"></param>
        /// <param name="recordInfo"></param>
        /// <returns></returns>
        public static park_parking_meter CheckInOutValidZY(IssueManage cardInfo, park_channel deviceInfo, park_parking_meter recordInfo)
        {
            park_recordin recordIn = null;

            // This searches ordinary In entries with a Normal event. Unlike GetRecordInfoBigIn,
            // only SelfPayment entries mark the exit as charged here; cancel-charge entries do
            // not.
            recordIn = Env.bizRecord.GetTCCarIn(ParkID, cardInfo.ParkCarNO.car_number, enumDeviceEntryType.In, recordInfo.Park_recordout.check_out_time, enumEventTypeTC.Normal, false);
            if (recordIn != null)
            {
                cardInfo.InOutValid = enumCardInOutValid.valid;
                recordInfo.Park_recordout.car_number = cardInfo.ParkCarNO.car_number;

                if (recordIn.DeviceEntryType == enumDeviceEntryType.SelfPayment)
                {
                    recordInfo.HasCharge = true;
                }
                recordInfo.Park_recordin = recordIn;

            }
            else
            {
                // With no entry found, a monthly or temporary card passes only when its multi
                // in/out setting is 1, and it then gets a blank entry if none is attached. Every
                // other case becomes noEntryRecord.
                if ((EnvironmentInfo.CurrentSystemInfo.MultiMonthInOut == 1 && cardInfo.park_car_type.enumtype == enumCardTypeType.monthlyLimit)
                                ||
                                (EnvironmentInfo.CurrentSystemInfo.MultiTempInOut == 1 && cardInfo.park_car_type.enumtype == enumCardTypeType.temparary))
                {
                    if (recordInfo.Park_recordin == null) recordInfo.Park_recordin = new park_recordin();

                    cardInfo.InOutValid = enumCardInOutValid.valid;

                }
                else
                {
                    cardInfo.InOutValid = enumCardInOutValid.noEntryRecord;
                }
            }




            // The exit channel, user and park are stamped whatever the verdict, so the caller gets
            // a filled record even for noEntryRecord.
            recordInfo.Park_recordout.channel_out_id = deviceInfo.id;
            recordInfo.Park_recordout.channel_Out_Name = deviceInfo.name;
            recordInfo.Park_recordout.channel_state = deviceInfo.state;
            recordInfo.Park_recordout.user_id = LoginManagement.loginUser.FirstOrDefault().id; ;

            recordInfo.ParkID = EnvironmentInfo.ParkID;

            return recordInfo;
        }

        /// <summary>
        /// 判断一辆月租卡车，在一个停车场里的不同批次下是否有入场记录
        /// </summary>
        /// <param name="CarNO"></param>
        /// <returns></returns>
        public static bool CheckInOutOnePersonMultiLot(string CarNO)
        {
            return Env.bizRecord.Person_HasCarInPark(CarNO);
        }

        /// <summary>
        /// 查询个人的入场记录
        /// </summary>
        /// <param name="personid"></param>
        /// <returns></returns>
        public static List<park_recordin> GetRecordinListBypersonId(int personid)
        {

            return Env.bizRecord.GetRecordinListBypersonId(personid);
        }

        public static bool UpdateRecordIn(park_recordin park_Recordin)
        {
            return Env.bizRecord.Update(park_Recordin);
        }


    }
}
