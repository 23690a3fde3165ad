/*
 * Picks the card record that applies to a plate and checks it against the local device area, its
 * status and its expiry. getCardInfo searches the in-memory EnvironmentInfo.IssueList first and
 * falls back to Env.IssueManage; when neither gives a usable card it returns a blank IssueManage,
 * not null. For plates without a card, the getDefault methods build one that borrows the area list
 * and id of a template card cached in Env.TempCardInfo. The Check methods report a failure on the
 * card itself, through PropertyValid or InOutValid, so callers read those fields after a false
 * result.
 */
using System;
using System.Linq;
using System.Text;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model.Enum;
using Framework.Language;
using ElsaFen.MC.BLL.SystemSetting;
using Framework.Utility;

namespace ElsaFen.MC.BLL.DeviceManage
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    public class ToolCardInfo
    {
        public static IssueManage getCardInfo(string CarNO)
        {
            try
            {
                // A cached card is used only while today lies between its start date and one day
                // after its end time. For example, a card whose end_time was yesterday still
                // passes, but one that ended two days ago falls through to the database lookup.
                // Any exception here, such as an entry with a null ParkCarNO, is swallowed and
                // also leads to that lookup.
                var cardInEnvironment = EnvironmentInfo.IssueList.FirstOrDefault(x => x.ParkCarNO.car_number == CarNO);
                //车卡数据在环境中存储中
                if (cardInEnvironment != null && cardInEnvironment.strat_time <= DateTime.Now.Date
                    && cardInEnvironment.end_time.AddDays(1) >= DateTime.Now.Date)
                {
                    return cardInEnvironment;
                }
            }
            catch (Exception ex)
            {
            }

            IssueManage cardInfo = Env.IssueManage.GetByCarNO(CarNO);
            // A missing card, or one that starts after today, becomes a blank IssueManage, so
            // callers must test its fields rather than test for null.
            if (cardInfo == null || cardInfo.strat_time.Date > DateTime.Now.Date)
            {
                cardInfo = new IssueManage();
            }
            ;
            return cardInfo;
        }



        private static IssueManage getCardInfoTemp()
        {

            var card = new IssueManage();

            // The template is looked up once with an empty plate and then kept in
            // Env.TempCardInfo, so later calls hand back that same shared object.
            if (Env.TempCardInfo == null)
            {
                Env.TempCardInfo = Env.IssueManage.GetByCarNO(string.Empty);
            }

            if (Env.TempCardInfo != null)
            {
                card = Env.TempCardInfo;
            }

            if (card == null)
            {
                card = new IssueManage();
                card.park_car_type = EnvironmentInfo.ListCardTypeInfo[0];
            }

            // Replacing ParkCarNO here also clears the plate on the cached template whenever that
            // template is returned.
            card.ParkCarNO = new park_car_number();

            return card;
        }

        public static IssueManage getDefaultCardInfo(string CarNO)
        {
            var lan = Language.GetLanguageRes();
            // Builds a card for an unregistered plate. It uses the card type with code "01" and
            // takes the area list and id from the template, so later area checks treat the plate
            // like the template card.
            var card = new IssueManage();
            card.ParkCarNO = new park_car_number(CarNO);

            var cardTemp = getCardInfoTemp();
            //车卡类型
            card.park_car_type = EnvironmentInfo.ListCardTypeInfo.Find(v => v.code == "01");
            card.park_device_areaList = cardTemp.park_device_areaList;
            card.id = cardTemp.id;
            //车主
            card.ParkCarNO.employee = new Employee(lan.GetString("Temporarystaff", ""), "");

            return card;
        }

        public static IssueManage getDefaultCardInfoByColor(string Color, string CarNO)
        {
            var lan = Language.GetLanguageRes();
            var card = new IssueManage();
            card.ParkCarNO = new park_car_number(CarNO);

            var cardTemp = getCardInfoTemp();
            //车卡类型
            if (Color == "蓝色" || Color == "黄色" || Color == "绿色")
            {
                card.park_car_type = EnvironmentInfo.ListCardTypeInfo.Find(v => v.carcolor == Color && v.enable_flag);
                if (card.park_car_type == null)
                    card.park_car_type = EnvironmentInfo.ListCardTypeInfo.Find(v => v.code == "01");
            }
            else
            {
                card.park_car_type = EnvironmentInfo.ListCardTypeInfo.Find(v => v.code == "01");
            }
            
            card.park_device_areaList = cardTemp.park_device_areaList;
            card.id = cardTemp.id;
            //车主
            card.ParkCarNO.employee = new Employee(lan.GetString("Temporarystaff", ""), "");

            return card;
        }

        public static bool CheckCardStatusOK(IssueManage cardInfo, park_channel deviceInfo)
        {
            //校验启用状态
            if (cardInfo.enumStatus != enumCardStatus.hadIn)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 校验授权区域
        /// </summary>
        /// <param name="cardInfo"></param>
        /// <returns></returns>
        public static bool CheckPermissionOK(IssueManage cardInfo, park_channel deviceInfo)
        {
            // A null area list, or one without the local device area id, marks the card
            // invalidPark and returns false.
            if (cardInfo.park_device_areaList == null)
            {
                cardInfo.PropertyValid = enumCardPropertyValid.invalidPark;
                return false;
            }

            if (cardInfo.park_device_areaList.Any(d => d.id == EnvironmentInfo.LocalInfo.parkDeviceArea.id))
            {
                return true;
            }

            cardInfo.PropertyValid = enumCardPropertyValid.invalidPark;
            return false;
        }


        /// <summary>
        /// 检查是否在黑白名单／白名单中
        /// </summary>
        /// <param name="cardInfo"></param>
        /// <param name="deviceInfo"></param>
        /// <returns></returns>
        public static bool CheckBlackSheet(IssueManage cardInfo, park_channel deviceInfo)
        {
            // Uses the same area test as CheckPermissionOK, but a miss sets InOutValid and sounds
            // the channel's gate device. Here the area list must not be null.
            if (cardInfo.park_device_areaList.Any(d => d.id == EnvironmentInfo.LocalInfo.parkDeviceArea.id))
            {
                return true;
            }
            else
            {
                cardInfo.InOutValid = enumCardInOutValid.InvalidBlankList;
                ToolFillDriver.soundCardInOutInvalid(deviceInfo.OpenGateDevice, cardInfo.ParkCarNO.car_number, cardInfo.InOutValid, "");
                return false;
            }
        }


        public static IssueManage checkCardInfoOvertime(IssueManage cardInfo)
        {


            //车卡是月租卡，检查结束时间。
            if (cardInfo.park_car_type.enumtype == enumCardTypeType.monthlyLimit)
            {
                if (fun.CompareDatetimeAndNow(cardInfo.end_time, ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now)) < 0)
                {
                    cardInfo.PropertyValid = enumCardPropertyValid.overtime;
                }
                else
                {
                    cardInfo.PropertyValid = enumCardPropertyValid.ok;
                }
            }

            return cardInfo;
        }
    }
}
