/*
 * Converts plate numbers, amounts, day counts and stay durations into the byte or letter forms
 * sent to display and voice devices. Most conversions first build a Chinese numeral string with
 * MoneyToChinese, then map each character through the EnvironmentInfo.DicProvinceCarNO or
 * VZDicProvinceCarNO table and a Toolfun byte converter into a two-byte slot per character. The
 * VZ/ZV variants then squeeze out every zero byte, so characters missing from the table vanish
 * instead of leaving empty slots. The string variants instead swap each numeral and unit for a
 * single letter or digit. All members are static and share only the language resource object.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ElsaFen.Common.Entities;
using Framework.Language;
using Framework.Utility;
using ElsaFen.MC.BLL;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.DeviceManage;
using ElsaFen.MC.BLL.DeviceRecord;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.IBIZ;
using ElsaFen.MC.BLL.IssueManage;

namespace ElsaFen.MC.BLL.DeviceManage
{
    public class UtilityDevice
    {


        /// <summary>
        /// Supplies the localised unit words for day, hour, minute and second that the stay-time
        /// parsers search for, in the language given by EnvironmentInfo.BusinessLanguageType.
        /// </summary>
        protected static ResourcesManagement crm = Language.GetLanguageRes();

        /// <summary>
        /// Builds plate bytes with the VZ table and converter, then removes every zero byte; a zero
        /// byte inside a real code value is dropped as well.
        /// </summary>
        public static byte[] VZgetAscllCarNO(string CarNO)
        {

            // Two slots per character; characters absent from the table leave their slot as zeros.
            byte[] ascllcarNo = new byte[CarNO.Length * 2];
            byte[] ascllcarNotemp = new byte[CarNO.Length * 2];

            for (int i = 0; i < CarNO.Length; i++)
            {
                if (EnvironmentInfo.VZDicProvinceCarNO.ContainsKey(CarNO.Substring(i, 1)))
                {
                    byte[] b1 = Toolfun.VZintToBytes2Ex(EnvironmentInfo.VZDicProvinceCarNO[CarNO.Substring(i, 1)]);
                    b1.CopyTo(ascllcarNo, i * 2);
                }
            }

            // Compaction pass: k counts the non-zero bytes copied forward, and the result is
            // trimmed to exactly k bytes.
            int k = 0;
            foreach (byte b in ascllcarNo)
            {
                if (b != 0)
                {
                    ascllcarNotemp[k] = b;
                    k++;
                }
            }
            byte[] ascllcarNo2 = new byte[k];
            Array.Copy(ascllcarNotemp, 0, ascllcarNo2, 0, k);

            return ascllcarNo2;
        }
        /// <summary>
        /// Returns a fixed-size array of length 2 × CarNO.Length; unknown characters stay as zero
        /// pairs at their position.
        /// </summary>
        public static byte[] getAscllCarNO(string CarNO)
        {
            byte[] ascllcarNo = new byte[CarNO.Length * 2];

            for (int i = 0; i < CarNO.Length; i++)
            {
                if (EnvironmentInfo.DicProvinceCarNO.ContainsKey(CarNO.Substring(i, 1)))
                {
                    byte[] b1 = Toolfun.intToBytes2Ex(EnvironmentInfo.DicProvinceCarNO[CarNO.Substring(i, 1)]);
                    b1.CopyTo(ascllcarNo, i * 2);
                }
            }
            return ascllcarNo;

        }

        /// <summary>
        /// Encodes a day count as device bytes: MoneyToChinese gives e.g. 15 → "拾伍圆", and stripping
        /// 点 and 圆 leaves "拾伍" to map to codes.
        /// </summary>
        public static byte[] getAscllDaysDouble(int days)
        {
            string aa = UtilityDevice.MoneyToChinese(days);


            // The decimal marker and the currency unit are removed so that only the numerals and
            // place-value units of the day count get mapped.
            aa = aa.Replace("点", "");
            aa = aa.Replace("圆", "");


            byte[] ascllcarNo = new byte[aa.Length * 2];
            for (int i = 0; i < aa.Length; i++)
            {
                if (EnvironmentInfo.DicProvinceCarNO.ContainsKey(aa.Substring(i, 1)))
                {
                    byte[] b1 = Toolfun.intToBytes2Ex(EnvironmentInfo.DicProvinceCarNO[aa.Substring(i, 1)]);
                    b1.CopyTo(ascllcarNo, i * 2);
                }
            }

            return ascllcarNo;

        }

        /// <summary>
        /// Same steps as getAscllDaysDouble, but it uses the VZ table and ZVintToBytes2Ex and then
        /// compacts out zero bytes.
        /// </summary>
        public static byte[] VZGetAscDaysDouble(int days)
        {
            string aa = UtilityDevice.MoneyToChinese(days);


            aa = aa.Replace("点", "");
            aa = aa.Replace("圆", "");


            byte[] ascllcarNo = new byte[aa.Length * 2];
            byte[] ascllcarNotemp = new byte[aa.Length * 2];
            for (int i = 0; i < aa.Length; i++)
            {
                if (EnvironmentInfo.VZDicProvinceCarNO.ContainsKey(aa.Substring(i, 1)))
                {
                    byte[] b1 = Toolfun.ZVintToBytes2Ex(EnvironmentInfo.VZDicProvinceCarNO[aa.Substring(i, 1)]);
                    b1.CopyTo(ascllcarNo, i * 2);
                }
            }

            // Drops every zero byte, including any zero byte that ZVintToBytes2Ex produces inside
            // a code.
            int k = 0;
            foreach (byte b in ascllcarNo)
            {
                if (b != 0)
                {
                    ascllcarNotemp[k] = b;
                    k++;
                }
            }
            byte[] ascllcarNo2 = new byte[k];
            Array.Copy(ascllcarNotemp, 0, ascllcarNo2, 0, k);

            return ascllcarNo2;

        }



        /// <summary>
        ///  获得金额的asc码
        /// </summary>
        /// <param name="Money"></param>
        /// <returns></returns>
        public static byte[] getAscllMoneyDouble(double Money)
        {

            // Unlike the day variants, 点 and 圆 are kept, so e.g. 2.5 → "贰点伍圆" is spoken with its
            // decimal point and unit.
            string money = UtilityDevice.MoneyToChinese(Money);


            byte[] ascllcarNo = new byte[money.Length * 2];
            for (int i = 0; i < money.Length; i++)
            {
                if (EnvironmentInfo.DicProvinceCarNO.ContainsKey(money.Substring(i, 1)))
                {
                    byte[] b1 = Toolfun.intToBytes2Ex(EnvironmentInfo.DicProvinceCarNO[money.Substring(i, 1)]);
                    b1.CopyTo(ascllcarNo, i * 2);
                }
            }
            return ascllcarNo;
        }

        /// <summary>
        ///  获得金额的asc码
        /// </summary>
        /// <param name="Money"></param>
        /// <returns></returns>
        public static byte[] ZVgetAscllMoneyDouble(double Money)
        {

            // VZ version of the amount encoding: each character goes through the VZ table and the
            // 4-byte ZVintToBytes2Ex form, then zero bytes are compacted out.
            string money = UtilityDevice.MoneyToChinese(Money);

            byte[] ascllcarNo = new byte[money.Length * 2];
            byte[] ascllcarNotemp = new byte[money.Length * 2];

            for (int i = 0; i < money.Length; i++)
            {
                if (EnvironmentInfo.VZDicProvinceCarNO.ContainsKey(money.Substring(i, 1)))
                {
                    byte[] b1 = Toolfun.ZVintToBytes2Ex(EnvironmentInfo.VZDicProvinceCarNO[money.Substring(i, 1)]);
                    b1.CopyTo(ascllcarNo, i * 2);
                }
            }

            int k = 0;
            foreach (var b in ascllcarNo)
            {
                if (b != 0)
                {
                    ascllcarNotemp[k] = b;
                    k++;
                }
            }
            var ascllcarNo2 = new byte[k];
            Array.Copy(ascllcarNotemp, 0, ascllcarNo2, 0, k);
            return ascllcarNo2;
        }

        /// <summary>
        /// 灯箱停留时长转换
        /// </summary>
        public static byte[] getAscllStayTime(string stayTime)
        {
            // Parses a localised duration such as "<n><Day><n><Hours>…" and returns, for each part
            // found, its numeral codes followed by the matching unit sound code. On a parse
            // failure it returns an empty array.
            try
            {
                //x时x分x秒   日时分秒，
                int day = -1;
                int hour = -1;
                int minute = -1;
                int second = -1;
                // Each unit is optional; -1 marks a missing part so it is skipped, while an
                // explicit 0 is still spoken. The text before the unit must convert to an integer
                // or Convert.ToInt32 throws into the catch.
                if (stayTime.Contains(crm.GetString("Day", EnvironmentInfo.BusinessLanguageType)))
                {
                    day = Convert.ToInt32(stayTime.Substring(0, stayTime.IndexOf(crm.GetString("Day", EnvironmentInfo.BusinessLanguageType))));
                    stayTime = stayTime.Substring(stayTime.IndexOf(crm.GetString("Day", EnvironmentInfo.BusinessLanguageType)) + crm.GetString("Day", EnvironmentInfo.BusinessLanguageType).Length);
                }
                if (stayTime.Contains(crm.GetString("Hours", EnvironmentInfo.BusinessLanguageType)))
                {
                    hour = Convert.ToInt32(stayTime.Substring(0, stayTime.IndexOf(crm.GetString("Hours", EnvironmentInfo.BusinessLanguageType))));
                    stayTime = stayTime.Substring(stayTime.IndexOf(crm.GetString("Hours", EnvironmentInfo.BusinessLanguageType)) + crm.GetString("Hours", EnvironmentInfo.BusinessLanguageType).Length);
                }
                if (stayTime.Contains(crm.GetString("Minutes", EnvironmentInfo.BusinessLanguageType)))
                {
                    minute = Convert.ToInt32(stayTime.Substring(0, stayTime.IndexOf(crm.GetString("Minutes", EnvironmentInfo.BusinessLanguageType))));
                    stayTime = stayTime.Substring(stayTime.IndexOf(crm.GetString("Minutes", EnvironmentInfo.BusinessLanguageType)) + crm.GetString("Minutes", EnvironmentInfo.BusinessLanguageType).Length);
                }
                if (stayTime.Contains(crm.GetString("Second", EnvironmentInfo.BusinessLanguageType)))
                {
                    second = Convert.ToInt32(stayTime.Substring(0, stayTime.IndexOf(crm.GetString("Second", EnvironmentInfo.BusinessLanguageType))));
                    // Unlike the other units, this keeps the unit word in the remainder, but
                    // nothing reads stayTime after this point.
                    stayTime = stayTime.Substring(stayTime.IndexOf(crm.GetString("Second", EnvironmentInfo.BusinessLanguageType)));
                }
                byte[] ascllcarNoDay = new byte[0];
                byte[] ascllcarNoHour = new byte[0];
                byte[] ascllcarNoMinute = new byte[0];
                byte[] ascllcarNoSecond = new byte[0];
                // Each part array holds two bytes per numeral character plus one extra two-byte
                // slot at the end for the unit code (day here).
                if (day >= 0)
                {
                    string day2 = UtilityDevice.MoneyToChinese(day);
                    day2 = day2.Replace("点", "");
                    day2 = day2.Replace("圆", "");
                    ascllcarNoDay = new byte[day2.Length * 2 + 2];
                    for (int i = 0; i < day2.Length; i++)
                    {
                        if (EnvironmentInfo.DicProvinceCarNO.ContainsKey(day2.Substring(i, 1)))
                        {
                            byte[] b1 = Toolfun.intToBytes2Ex(EnvironmentInfo.DicProvinceCarNO[day2.Substring(i, 1)]);
                            b1.CopyTo(ascllcarNoDay, i * 2);
                        }
                    }
                    byte[] b2 = Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundTian);
                    b2.CopyTo(ascllcarNoDay, day2.Length * 2);
                }
                if (hour >= 0)
                {
                    string hour2 = UtilityDevice.MoneyToChinese(hour);
                    hour2 = hour2.Replace("点", "");
                    hour2 = hour2.Replace("圆", "");
                    ascllcarNoHour = new byte[hour2.Length * 2 + 2];
                    for (int i = 0; i < hour2.Length; i++)
                    {
                        if (EnvironmentInfo.DicProvinceCarNO.ContainsKey(hour2.Substring(i, 1)))
                        {
                            byte[] b1 = Toolfun.intToBytes2Ex(EnvironmentInfo.DicProvinceCarNO[hour2.Substring(i, 1)]);
                            b1.CopyTo(ascllcarNoHour, i * 2);
                        }
                    }
                    byte[] b2 = Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundHour);
                    b2.CopyTo(ascllcarNoHour, hour2.Length * 2);
                }
                if (minute >= 0)
                {
                    string minute2 = UtilityDevice.MoneyToChinese(minute);
                    minute2 = minute2.Replace("点", "");
                    minute2 = minute2.Replace("圆", "");
                    ascllcarNoMinute = new byte[minute2.Length * 2 + 2];
                    for (int i = 0; i < minute2.Length; i++)
                    {
                        if (EnvironmentInfo.DicProvinceCarNO.ContainsKey(minute2.Substring(i, 1)))
                        {
                            byte[] b1 = Toolfun.intToBytes2Ex(EnvironmentInfo.DicProvinceCarNO[minute2.Substring(i, 1)]);
                            b1.CopyTo(ascllcarNoMinute, i * 2);
                        }
                    }
                    byte[] b2 = Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundMinite);
                    b2.CopyTo(ascllcarNoMinute, minute2.Length * 2);
                }
                if (second >= 0)
                {
                    string second2 = UtilityDevice.MoneyToChinese(second);
                    second2 = second2.Replace("点", "");
                    second2 = second2.Replace("圆", "");
                    ascllcarNoSecond = new byte[second2.Length * 2 + 2];
                    for (int i = 0; i < second2.Length; i++)
                    {
                        if (EnvironmentInfo.DicProvinceCarNO.ContainsKey(second2.Substring(i, 1)))
                        {
                            byte[] b1 = Toolfun.intToBytes2Ex(EnvironmentInfo.DicProvinceCarNO[second2.Substring(i, 1)]);
                            b1.CopyTo(ascllcarNoSecond, i * 2);
                        }
                    }
                    byte[] b2 = Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundMiao);
                    b2.CopyTo(ascllcarNoSecond, second2.Length * 2);
                }

                // Concatenates the present parts in order day, hour, minute, second; absent parts
                // add zero bytes.
                return Toolfun.CombineArray(ascllcarNoDay, ascllcarNoHour, ascllcarNoMinute, ascllcarNoSecond).ToArray();
            }
            catch (Exception exLatest)
            {
                // Logs stayTime as it stood when the failure happened, which may already have
                // leading parts cut off by the parsing above.
                WriteException.PrintLog(stayTime);
                WriteException.Write(exLatest);
                return new byte[0];
            }
        }

        /// <summary>
        /// Uses the same parsing as getAscllStayTime, but missing parts default to 0 and the result
        /// is a 5-byte packet: 0x03 followed by the total seconds as a big-endian int.
        /// </summary>
        public static byte[] VZgetAscllStayTime(string stayTime)
        {
            try
            {
                //x时x分x秒   日时分秒，
                int day = 0;
                int hour = 0;
                int minute = 0;
                int second = 0;
                if (stayTime.Contains(crm.GetString("Day", EnvironmentInfo.BusinessLanguageType)))
                {
                    day = Convert.ToInt32(stayTime.Substring(0, stayTime.IndexOf(crm.GetString("Day", EnvironmentInfo.BusinessLanguageType))));
                    stayTime = stayTime.Substring(stayTime.IndexOf(crm.GetString("Day", EnvironmentInfo.BusinessLanguageType)) + crm.GetString("Day", EnvironmentInfo.BusinessLanguageType).Length);
                }
                if (stayTime.Contains(crm.GetString("Hours", EnvironmentInfo.BusinessLanguageType)))
                {
                    hour = Convert.ToInt32(stayTime.Substring(0, stayTime.IndexOf(crm.GetString("Hours", EnvironmentInfo.BusinessLanguageType))));
                    stayTime = stayTime.Substring(stayTime.IndexOf(crm.GetString("Hours", EnvironmentInfo.BusinessLanguageType)) + crm.GetString("Hours", EnvironmentInfo.BusinessLanguageType).Length);
                }
                if (stayTime.Contains(crm.GetString("Minutes", EnvironmentInfo.BusinessLanguageType)))
                {
                    minute = Convert.ToInt32(stayTime.Substring(0, stayTime.IndexOf(crm.GetString("Minutes", EnvironmentInfo.BusinessLanguageType))));
                    stayTime = stayTime.Substring(stayTime.IndexOf(crm.GetString("Minutes", EnvironmentInfo.BusinessLanguageType)) + crm.GetString("Minutes", EnvironmentInfo.BusinessLanguageType).Length);
                }
                if (stayTime.Contains(crm.GetString("Second", EnvironmentInfo.BusinessLanguageType)))
                {
                    second = Convert.ToInt32(stayTime.Substring(0, stayTime.IndexOf(crm.GetString("Second", EnvironmentInfo.BusinessLanguageType))));
                    stayTime = stayTime.Substring(stayTime.IndexOf(crm.GetString("Second", EnvironmentInfo.BusinessLanguageType)));
                }
                // Total seconds; e.g. 1 hour 30 minutes gives 5400, packed as 03 00 00 15 18.
                var time = day * 86400 + hour * 3600 + minute * 60 + second;
                // Durations under one minute are raised to 60, so 45 seconds yields 03 00 00 00
                // 3C.
                if (time < 60) time = 60;
                var num2 = ZVintToBytes2Ex(time);
                var numcc = new byte[5];
                numcc[0] = 0x03;
                Array.Copy(num2, 0, numcc, 1, 4);
                return numcc;

            }
            catch (Exception exLatest)
            {
                WriteException.PrintLog(stayTime);
                WriteException.Write(exLatest);
                return new byte[0];
            }
        }

        /// <summary>
        /// Big-endian 4-byte form of an int, most significant byte first; e.g. 300 → 00 00 01 2C.
        /// </summary>
        public static byte[] ZVintToBytes2Ex(int value)
        {
            var numx = new byte[4];
            numx[0] = (byte)(value >> 24 & 0xFF);
            numx[1] = (byte)(value >> 16 & 0xFF);
            numx[2] = (byte)(value >> 8 & 0xFF);
            numx[3] = (byte)(value & 0xFF);
            return numx;
        }




        /// <summary>
        ///  获得天数的asc码
        /// </summary>
        /// <param name="days"></param>
        /// <returns></returns>
        public static string getAscllDays(int days)
        {
            // Letter form of a day count: 万→l, 仟→e, 佰→B, 拾→A, digits become 0–9, and 点 and 圆 are
            // dropped; e.g. 15 → "拾伍圆" → "A5".
            string money = UtilityDevice.MoneyToChinese(days);

            // Unit characters are replaced before digits; the order does not matter here because
            // no replacement outputs a character that a later replacement looks for.
            money = money.Replace("万", "l");
            money = money.Replace("仟", "e");
            money = money.Replace("佰", "B");
            money = money.Replace("拾", "A");
            money = money.Replace("点", "");
            money = money.Replace("圆", "");
            money = money.Replace("玖", "9");
            money = money.Replace("捌", "8");
            money = money.Replace("柒", "7");
            money = money.Replace("陆", "6");
            money = money.Replace("伍", "5");
            money = money.Replace("肆", "4");
            money = money.Replace("叁", "3");
            money = money.Replace("贰", "2");
            money = money.Replace("壹", "1");
            money = money.Replace("零", "0");

            return money;
        }



        /// <summary>
        ///  获得金额的asc码
        /// </summary>
        /// <param name="Money"></param>
        /// <returns></returns>
        public static string getAscllMoney(double Money)
        {
            // Same letter mapping as getAscllDays, except the decimal point becomes C and the
            // trailing 圆 becomes E; e.g. 2.5 → "贰点伍圆" → "2C5E".
            string money = UtilityDevice.MoneyToChinese(Money);

            money = money.Replace("万", "l");
            money = money.Replace("仟", "e");
            money = money.Replace("佰", "B");
            money = money.Replace("拾", "A");
            money = money.Replace("点", "C");
            money = money.Replace("圆", "E");
            money = money.Replace("玖", "9");
            money = money.Replace("捌", "8");
            money = money.Replace("柒", "7");
            money = money.Replace("陆", "6");
            money = money.Replace("伍", "5");
            money = money.Replace("肆", "4");
            money = money.Replace("叁", "3");
            money = money.Replace("贰", "2");
            money = money.Replace("壹", "1");
            money = money.Replace("零", "0");
            return money;
        }


        /// <summary>

        /// 把人民币金额（小写）转换为人民币读法（大写）

        /// </summary>

        /// <param name="money">数额</param>
        public static string MoneyToChinese(double money)
        {

            // Custom numeric format that writes a marker letter after each digit position. B and A
            // follow the two decimal digits, and C/D/E repeat within each four-digit group, so the
            // digits and their place-value markers can be rewritten by the regex below.
            string moneyStr = money.ToString("#L#E#D#C#K#E#D#C#J#E#D#C#I#E#D#C#H#E#D#C#G#E#D#C#F#E#D#C#.0B0A");

            // Removes everything before the first nonzero digit and trims runs of zeros together
            // with their place markers, keeping group markers where needed; e.g. 5 reduces to "5."
            // and 0.5 to "5B".
            string newMoneyStr = Regex.Replace(moneyStr, @"((?<=-|^)[^1-9]*)|((?'z'0)[0A-E]*((?=[1-9])|(?'-z'(?=[F-L.]|$))))|((?'b'[F-L])(?'z'0)[0A-L]*((?=[1-9])|(?'-z'(?=[.]|$))))", "${b}${z}");

            // Maps each character by its offset from '-' into the lookup string: '-'→负, '.'→点,
            // '0'–'9'→零–玖, 'A'→分, 'B'→角, 'C'→拾, 'D'→佰, 'E'→仟, 'F'→万.
            string chineseStr = Regex.Replace(newMoneyStr, ".", m => "负点空零壹贰叁肆伍陆柒捌玖空空空空空空空分角拾佰仟万"[m.Value[0] - '-'].ToString());

            // Values below one lose their leading "0." in the regex, so the point is restored;
            // e.g. 0.5 becomes "伍角" → "零点伍角".
            if (!chineseStr.Contains("点"))
            {
                chineseStr = "零点" + chineseStr;
            }
            // Whole numbers end in a bare point; e.g. 5 gives "伍点", which is trimmed to "伍".
            if (chineseStr.Substring(chineseStr.Length - 1, 1) == "点")
            {
                chineseStr = chineseStr.Substring(0, chineseStr.Length - 1);
            }
            // For 10 to 19 the first character is dropped, so 15 reads "拾伍" rather than "壹拾伍".
            if (money < 20 && money >= 10)
            {
                chineseStr = chineseStr.Substring(1);
            }
            // The 角 and 分 markers are removed and 圆 is appended, so 2.5 ends as "贰点伍圆" and 5 as
            // "伍圆".
            return chineseStr.Replace("角", "").Replace("分", "") + "圆";

        }
    }
}
