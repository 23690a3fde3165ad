/*
 * Defines a flat table of named integer codes in the DeviceSDK namespace, grouped as digits,
 * letters, a run of word-named entries, a run of entries with a numeric suffix, and a run of
 * phrase-named entries. No code here reads or sends these codes; callers look them up by field
 * name. Values run from 0x0001 to 0x009B, no two fields share a value, and none is zero.
 */
namespace DeviceSDK
{
    /// <summary>
    /// Only static fields, so there is never a need for an instance. The fields are neither const
    /// nor readonly, so any code can reassign them at run time, and the change is seen by every
    /// caller in the process.
    /// </summary>
    public class SoundKey
    {
        /// <summary>
        /// Digit fields Sound1 to Sound9 carry their own digit as the code, so Sound7 is 0x0007,
        /// which is 7.
        /// </summary>
        public static int Sound1 = 0x0001;
        public static int Sound2 = 0x0002;
        public static int Sound3 = 0x0003;
        public static int Sound4 = 0x0004;
        public static int Sound5 = 0x0005;
        public static int Sound6 = 0x0006;
        public static int Sound7 = 0x0007;
        public static int Sound8 = 0x0008;
        public static int Sound9 = 0x0009;
        /// <summary>
        /// The digit 0 takes 0x000A (10) rather than 0, placing it after 9. A caller that maps a
        /// digit character to its code must special-case '0' instead of using the digit's value
        /// directly.
        /// </summary>
        public static int Sound0 = 0x000A;
        /// <summary>
        /// Letters continue the count after Sound0: A is 0x000B (11), and each later letter adds
        /// one, so Z is 0x0024 (36).
        /// </summary>
        public static int SoundA = 0x000B;
        public static int SoundB = 0x000C;
        public static int SoundC = 0x000D;
        public static int SoundD = 0x000E;
        public static int SoundE = 0x000F;
        public static int SoundF = 0x0010;
        public static int SoundG = 0x0011;
        public static int SoundH = 0x0012;
        public static int SoundI = 0x0013;
        public static int SoundJ = 0x0014;
        public static int SoundK = 0x0015;
        public static int SoundL = 0x0016;
        public static int SoundM = 0x0017;
        public static int SoundN = 0x0018;
        public static int SoundO = 0x0019;
        public static int SoundP = 0x001A;
        public static int SoundQ = 0x001B;
        public static int SoundR = 0x001C;
        public static int SoundS = 0x001D;
        public static int SoundT = 0x001E;
        public static int SoundU = 0x001F;
        public static int SoundV = 0x0020;
        public static int SoundW = 0x0021;
        public static int SoundX = 0x0022;
        public static int SoundY = 0x0023;
        public static int SoundZ = 0x0024;
        /// <summary>
        /// From here the codes go up by one per field through SoundTian at 0x0032 (50).
        /// </summary>
        public static int SoundDian = 0x0025;
        public static int SoundYuan = 0x0026;
        public static int SoundJiao = 0x0027;
        public static int SoundFen = 0x0028;
        public static int SoundHour = 0x0029;
        public static int SoundMiao = 0x002A;
        public static int SoundShi = 0x002B;
        public static int SoundBai = 0x002C;
        public static int SoundQian = 0x002D;
        public static int SoundWan = 0x002E;
        public static int SoundYear = 0x002F;
        public static int SoundMonth = 0x0030;
        public static int SoundDay = 0x0031;
        public static int SoundTian = 0x0032;
        /// <summary>
        /// This field breaks the order. Its value 0x0079 (121) belongs among the later phrase
        /// codes, between SoundTempCarOut (0x0078) and SoundPleaseCharge (0x007A), not after
        /// SoundTian.
        /// </summary>
        public static int SoundMinite = 0x0079;
        /// <summary>
        /// In this run the numeric suffix equals the decimal value. For example, SoundJing51 is
        /// 0x0033, which is 3×16+3 = 51, and SoundCheng97 is 0x0061, which is 97. Several base
        /// names repeat with different suffixes (Ji61, Ji63, Ji94), so only the suffix tells such
        /// fields apart.
        /// </summary>
        public static int SoundJing51 = 0x0033;
        public static int SoundJun52 = 0x0034;
        public static int SoundHu53 = 0x0035;
        public static int SoundYu54 = 0x0036;
        public static int SoundGu55 = 0x0037;
        public static int SoundNing56 = 0x0038;
        public static int SoundXin57 = 0x0039;
        public static int SoundZang58 = 0x003A;
        public static int SoundMeng59 = 0x003B;
        public static int SoundYi60 = 0x003C;
        public static int SoundJi61 = 0x003D;
        public static int SoundLiao62 = 0x003E;
        public static int SoundJi63 = 0x003F;
        public static int SoundHei64 = 0x0040;
        public static int SoundSu65 = 0x0041;
        public static int SoundZhe66 = 0x0042;
        public static int SoundWan67 = 0x0043;
        public static int SoundMin68 = 0x0044;
        public static int SoundGan69 = 0x0045;
        public static int SoundLu70 = 0x0046;
        public static int SoundYu71 = 0x0047;
        public static int SoundE72 = 0x0048;
        public static int SoundXiang73 = 0x0049;
        public static int SoundYue74 = 0x004A;
        public static int SoundQiong75 = 0x004B;
        public static int SoundChuan76 = 0x004C;
        public static int SoundGui77 = 0x004D;
        public static int SoundYun78 = 0x004E;
        public static int SoundShan79 = 0x004F;
        public static int SoundGan80 = 0x0050;
        public static int SoundQing81 = 0x0051;
        public static int SoundXue82 = 0x0052;
        public static int SoundGui83 = 0x0053;
        public static int SoundLing84 = 0x0054;
        public static int SoundShi85 = 0x0055;
        public static int SoundGang86 = 0x0056;
        public static int SoundAo87 = 0x0057;
        public static int SoundJing88 = 0x0058;
        public static int SoundKong89 = 0x0059;
        public static int SoundJun90 = 0x005A;
        public static int SoundBei91 = 0x005B;
        public static int SoundShen92 = 0x005C;
        public static int SoundLan93 = 0x005D;
        public static int SoundJi94 = 0x005E;
        public static int SoundNan95 = 0x005F;
        public static int SoundGuang96 = 0x0060;
        public static int SoundCheng97 = 0x0061;
        /// <summary>
        /// Phrase-named codes start at 0x0062 (98), directly after SoundCheng97. From SoundWelcom
        /// to SoundExpriesDays at 0x0075, the values are consecutive.
        /// </summary>
        public static int SoundWelcom = 0x0062;
        public static int SoundWelcomAgain = 0x0063;
        public static int Sound_TempCard_Out_Byebye = 0x0064;
        public static int Sound_MonthCard_Out_Byebye = 0x0065;
        public static int SoundHello = 0x0066;
        public static int SoundThks = 0x0067;
        public static int SoundPleaseWait = 0x0068;
        public static int SoundCallAdmin = 0x0069;
        public static int SoundProcessing = 0x006A;
        public static int SoundParkFull = 0x006B;
        public static int SoundFreePlace = 0x006C;
        public static int SoundCarNOError = 0x006D;
        public static int SoundAcceptanceInspection = 0x006E;
        public static int SoundIllegalPeriod = 0x006F;
        public static int SoundThisCar = 0x0070;
        public static int SoundThisCard = 0x0071;
        public static int SoundInRecordError = 0x0072;
        public static int SoundInRecordNull = 0x0073;
        public static int SoundCarLost = 0x0074;
        public static int SoundExpriesDays = 0x0075;
        /// <summary>
        /// The values skip 0x0076, and 0x0079 is used by SoundMinite further up.
        /// </summary>
        public static int SoundTempCarInPark = 0x0077;
        public static int SoundTempCarOut = 0x0078;
        public static int SoundPleaseCharge = 0x007A;
        public static int SoundCarNO = 0x007B;
        /// <summary>
        /// The values jump from 0x007B to 0x0083, and after this field they also skip 0x0085,
        /// 0x008A, 0x008D, 0x0092, 0x0093 and 0x0098.
        /// </summary>
        public static int SoundMonthCarOut = 0x0083;
        public static int SoundMonthCarIn = 0x0084;
        public static int SoundMonthCarExpries = 0x0086;
        public static int SoundCarNOPermission = 0x0087;
        public static int SoundCarNOForbidden = 0x0088;
        public static int SoundCarExpries = 0x0089;
        public static int SoundWhiteCarOut = 0x008B;
        /// <summary>
        /// Written in lowercase and without padding, but 0x8c is the same number as 0x008C (140),
        /// so it fits between SoundWhiteCarOut (0x008B) and SoundAlipyPay (0x008E).
        /// </summary>
        public static int SoundWhiteCarIn = 0x8c;
        public static int SoundAlipyPay = 0x008E;
        public static int SoundWXPay = 0x008F;
        public static int SoundRepeatOut = 0x0090;
        public static int SoundRepeatIn = 0x0091;
        public static int SoundCarInPark = 0x0094;
        public static int SoundExpires = 0x0095;
        public static int SoundPleaseGoToCharge = 0x0096;
        public static int SoundPleaseGoToChargeOverTime = 0x0097;
        public static int SoundTempCarForbidden = 0x0099;
        public static int SoundParkTime = 0x009A;
        /// <summary>
        /// The highest code in the table is 0x009B (155).
        /// </summary>
        public static int SoundWelcomeHome = 0x009B;
    }
}
