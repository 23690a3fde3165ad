/*
 * Holds two tables of sound codes as public static fields: FillSoundCommand maps names to
 * one-character strings, and FillSoundCommandDoubleColor maps names to integers in an unprefixed
 * set and a ZV-prefixed set. The fields are neither const nor readonly, so any code can reassign
 * one at run time and every later reader sees the new value. Several names share a value within a
 * set, so their code alone cannot tell them apart.
 */
namespace ElsaFen.MC.BLL.DeviceManage
{
    /// <summary>
    /// Codes are single characters and case matters: the table uses upper-case letters and also the
    /// lower-case b, c, e, f, j and k, which are different strings from their upper-case forms.
    /// </summary>
    public class FillSoundCommand
    {
        /// <summary>
        /// The constructor does nothing; every member is static, so no instance is needed to read a
        /// code.
        /// </summary>
        public FillSoundCommand() { }

        public static string SoundParkFull = "I";
        public static string SoundCarLost = "S";
        public static string SoundValid = "M";
        public static string PleaseCharge = "D";
        public static string PleaseTakeTempCard = "F";
        public static string ReadCardAtTheRgithPlace = "G";
        public static string SystemProssing = "K";
        public static string PleaseWaiting = "L";
        public static string Sound_TempCard_In_Welcome = "H";
        public static string CardOverDate = "N";
        public static string CardHasBeenIn = "O";
        public static string CardHasBeenOut = "P";
        public static string CardBeforBeginDate = "R";
        /// <summary>
        /// CardLost holds the same "S" as SoundCarLost above, so either name yields the same code.
        /// </summary>
        public static string CardLost = "S";
        public static string StrExpires = "T";
        public static string Sound_Thaks_Byebye = "Y";
        public static string Sound_MonthCard_Out_Byebye = "Z";
        public static string Sorry = "b";
        public static string PleaseGoToCharge = "c";
        public static string PleaseCallAdmin = "f";
        /// <summary>
        /// Thousand, Hundred, Ten and dot, like the unit codes Year to Tian below, are separate
        /// one-character strings, so several can be joined into one longer string by plain
        /// concatenation.
        /// </summary>
        public static string Thousand = "e";
        public static string Hundred = "B";
        public static string Ten = "A";
        public static string dot = "C";
        public static string Year = "k";
        public static string Month = "U";
        public static string Day = "j";
        public static string Hour = "W";
        public static string Minite = "X";
        public static string Tian = "V";//天   


    }


    /// <summary>
    /// The unprefixed fields and the ZV fields are two independent numbering sets; a name and its
    /// ZV twin may hold different numbers, for example SoundWelcom is 98 while ZVSoundWelcom is 1.
    /// </summary>
    public class FillSoundCommandDoubleColor
    {

        public FillSoundCommandDoubleColor() { }

        /// <summary>
        /// SoundA to SoundZ follow the alphabet from 11, so each letter's code is its position plus
        /// 10: A is 11, M (13th) is 23 and Z (26th) is 36.
        /// </summary>
        public static int SoundA = 11;
        public static int SoundB = 12;
        public static int SoundC = 13;
        public static int SoundD = 14;
        public static int SoundE = 15;
        public static int SoundF = 16;
        public static int SoundG = 17;
        public static int SoundH = 18;
        public static int SoundI = 19;
        public static int SoundJ = 20;
        public static int SoundK = 21;
        public static int SoundL = 22;
        public static int SoundM = 23;
        public static int SoundN = 24;
        public static int SoundO = 25;
        public static int SoundP = 26;
        public static int SoundQ = 27;
        public static int SoundR = 28;
        public static int SoundS = 29;
        public static int SoundT = 30;
        public static int SoundU = 31;
        public static int SoundV = 32;
        public static int SoundW = 33;
        public static int SoundX = 34;
        public static int SoundY = 35;
        public static int SoundZ = 36;
        public static int SoundDian = 37;
        public static int SoundYuan = 38;
        public static int SoundJiao = 39;
        public static int SoundFen = 40;
        public static int SoundHour = 41;
        public static int SoundMiao = 42;
        public static int SoundShi = 43;
        public static int SoundBai = 44;
        public static int SoundQian = 45;
        public static int SoundWan = 46;
        public static int SoundYear = 47;
        public static int SoundMonth = 48;
        public static int SoundDay = 49;
        public static int SoundTian = 50;
        /// <summary>
        /// SoundMinite lies outside the run 37 to 50 used by the neighbouring unit codes; its 121
        /// falls among the phrase codes below.
        /// </summary>
        public static int SoundMinite = 121;

        /// <summary>
        /// Phrase codes rise in field order from 98 to 155, with some numbers skipped.
        /// </summary>
        public static int SoundWelcom = 98;
        public static int SoundWelcomAgain = 99;
        public static int Sound_TempCard_Out_Byebye = 100;
        public static int Sound_MonthCard_Out_Byebye = 101;
        public static int SoundHello = 102;
        public static int SoundThks = 103;

        public static int SoundPleaseWait = 104;
        public static int SoundCallAdmin = 105;
        public static int SoundProcessing = 106;
        public static int SoundParkFull = 107;
        public static int SoundFreePlace = 108;
        public static int SoundCarNOError = 109;
        public static int SoundAcceptanceInspection = 110;
        public static int SoundIllegalPeriod = 111;


        public static int SoundThisCar = 112;
        public static int SoundThisCard = 113;
        public static int SoundInRecordError = 114;
        public static int SoundInRecordNull = 115;
        public static int SoundCarLost = 116;
        public static int SoundExpriesDays = 117;

        public static int SoundTempCarInPark = 119;
        public static int SoundTempCarOut = 120;
        public static int SoundPleaseCharge = 122;
        public static int SoundCarNO = 123;
        public static int SoundProvincenoEnu = 128;
        public static int SoundProvince = 129;
        public static int SoundMonthCardCarOut = 131;
        public static int SoundMonthCarIn = 132;
        public static int SoundMonthCarOut = 133;
        public static int SoundCarNOPermission = 135;
        public static int SoundCarNOForbidden = 136;
        public static int SoundMonthCarExpries = 137;
        public static int SoundWhiteCarOut = 139;
        public static int SoundWhiteCarIn = 140;
        public static int SoundAlipyPay = 142;
        public static int SoundWXPay = 143;
        public static int SoundRepeatOut = 144;
        public static int SoundRepeatIn = 145;
        public static int SoundCarInPark = 148;
        public static int SoundExpires = 149;
        public static int SoundPleaseGoToCharge = 150;
        public static int SoundPleaseGoToChargeOverTime = 151;
        public static int SoundTempCarForbidden = 153;
        public static int SoundParkTime = 154;
        public static int SoundWelcomeHome = 155;

        /// <summary>
        /// A leading zero does not make an octal literal in C#; 01 and 02 are plain decimal 1 and
        /// 2.
        /// </summary>
        public static int ZVSoundWelcom = 01;
        public static int ZVSoundWelcomAgain = 02;
        public static int ZVSound_TempCard_Out_Byebye = 64;
        /// <summary>
        /// ZVSound_MonthCard_Out_Byebye holds 2, the same value as ZVSoundWelcomAgain.
        /// </summary>
        public static int ZVSound_MonthCard_Out_Byebye = 2;
        /// <summary>
        /// ZVSoundHello, ZVSoundFreePlace, ZVSoundCarNOError, ZVSoundInRecordError,
        /// ZVSoundExpriesDays and ZVSoundCarNO hold the same number as their unprefixed twins; most
        /// other ZV fields differ from theirs.
        /// </summary>
        public static int ZVSoundHello = 102;

        public static int ZVSoundThks = 38; //用着挺满意的哦
        /// <summary>
        /// ZVSoundPleaseWait and ZVSoundProcessing share 30, and ZVSoundCallAdmin and
        /// ZVSoundAcceptanceInspection share 3.
        /// </summary>
        public static int ZVSoundPleaseWait = 30; //正在抬杆
        public static int ZVSoundCallAdmin = 3; //请联系管理员
        public static int ZVSoundProcessing = 30;//系统处理中
        public static int ZVSoundParkFull = 10;  //车位已满
        public static int ZVSoundFreePlace = 108; //还有车位
        public static int ZVSoundCarNOError = 109; //车牌不合法
        public static int ZVSoundAcceptanceInspection = 3; //请按验收按钮
        public static int ZVSoundIllegalPeriod = 94;//时段非法

        public static int ZVSoundThisCar = 19;
        public static int ZVSoundThisCard = 14;
        public static int ZVSoundInRecordError = 114;
        public static int ZVSoundInRecordNull = 111;
        public static int ZVSoundCarLost = 42;//(您已挂失)
        public static int ZVSoundExpriesDays = 117;//这张卡不能过天

        /// <summary>
        /// The value 40 is shared by five fields: ZVSoundTempCarInPark, ZVSoundTempCarOut,
        /// ZVSoundMonthCardCarOut, ZVSoundMonthCarIn and ZVSoundMonthCarOut.
        /// </summary>
        public static int ZVSoundTempCarInPark = 40;//你已在停车场
        public static int ZVSoundTempCarOut = 40;//你已离开
        public static int ZVSoundPleaseCharge = 11;//请不要乱停车
        public static int ZVSoundCarNO = 123;//请到XX通道,出口进去  
        public static int ZVSoundProvincenoEnu = 4;//车牌不合法
        public static int ZVSoundProvince = 61;//省份重复请手动输入
        public static int ZVSoundMonthCardCarOut = 40;//你已离开 不回退卡
        public static int ZVSoundMonthCarIn = 40;//你已在停车场
        public static int ZVSoundMonthCarOut = 40;//你已离开
        /// <summary>
        /// ZVSoundCarNOPermission and ZVSoundCarNOForbidden both hold 7, just as the two white-car
        /// codes both hold 120 and the two pay codes both hold 101.
        /// </summary>
        public static int ZVSoundCarNOPermission = 7;//无牌车提交管理员
        public static int ZVSoundCarNOForbidden = 7;//|您的车辆已被禁止 
        public static int ZVSoundMonthCarExpries = 8;//月票过期 X日
        public static int ZVSoundWhiteCarOut = 120;//良性车你已离开 
        public static int ZVSoundWhiteCarIn = 120;//你已在停车场良性车辆进
        public static int ZVSoundAlipyPay = 101;//技师|支付宝帮助 谢谢使用....
        public static int ZVSoundWXPay = 101;//技师|支付宝帮助 谢谢使用....
        public static int ZVSoundRepeatOut = 119;//已重复进
        public static int ZVSoundRepeatIn = 118;//了出场记录还未成功,不能进
        public static int ZVSoundCarInPark = 5;//你已在园区
        public static int ZVSoundCarhasOutPark = 6;//你已离开
        public static int ZVSoundExpires = 12;//快过期了 无月票过期X日
        public static int ZVSoundExpiresEx = 18;//月票过期
        public static int ZVSoundPleaseGoToCharge = 125;//缴费通道已开,请缴费离开
        public static int ZVSoundPleaseGoToChargeOverTime = 95;//车辆超时请收费员放行
        public static int ZVSoundTempCarForbidden = 28;//车辆进出受限
        public static int ZVSoundParkTime = 46;//停车时间
        public static int ZVSoundWelcomeHome = 39;//xxx请慢走有出请回

        /// <summary>
        /// The codes from ZVSoundBlackCarNunmber to ZVSoundCarHadOutParking have no unprefixed
        /// twin, and the last two of them share 26.
        /// </summary>
        public static int ZVSoundBlackCarNunmber = 9;//此车是黑名单车辆
        public static int ZVSoundInvalid = 16;//无效
        public static int ZVSoundEffective = 17;//有效
        public static int ZVSoundPleaseIn = 20;//请进入停车场
        public static int ZVSoundBlackCarNunmberEX = 21;//黑名单车辆
        public static int ZVSoundRecord = 22;//正在报记录
        public static int ZVSoundDownLoad = 23;//下传设置
        public static int ZVSoundSucess = 24;//成功
        public static int ZVSoundFail = 25;//失败
        public static int ZVSoundCarHadInParking = 26;//车辆已在停车场
        public static int ZVSoundCarHadOutParking = 26;//车辆已离开停车场

        /// <summary>
        /// ZVSoundHour is 47 while the unprefixed SoundHour is 41, so reading from the wrong set
        /// gives a different number.
        /// </summary>
        public static int ZVSoundHour = 47;//小时
        /// <summary>
        /// ZVSoundTian is the only ZV value above 255, so unlike every other ZV value it does not
        /// fit in a single byte.
        /// </summary>
        public static int ZVSoundTian = 52460;

    }
}
