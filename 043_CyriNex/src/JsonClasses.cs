/*
 * Holds the data classes exchanged with devices and the server: plate lists, shift summaries,
 * device table contents, entry and exit details and paged entry records. Most public fields carry
 * XmlIgnore, so XmlSerializer skips them, and Browsable(false), which hides them from property
 * grids. A few members convert data. plateLists packs PLATE_INFO structs into a base64 string.
 * DeviceSetDataJSon.obj parses comma- and semicolon-separated text into charge-rule structs
 * according to type. SendDeviceDataJSon.GetStringData writes that text from the structs, closing
 * each record with a semicolon.
 */
using DeviceSDK;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization;


namespace CyriNex
{
    /// <summary>
    /// Stores its plate list only as text in plateList; plateLists converts between that text and
    /// PLATE_INFO structs on every get and set.
    /// </summary>
    [Serializable]
    public class BlackWhiltMonthPlateJSon
    {
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public E_PlateType type;

        /// <summary>
        /// Base64 of the raw PLATE_INFO bytes laid end to end, one item every
        /// Marshal.SizeOf(PLATE_INFO) bytes; it is the only storage behind plateLists.
        /// </summary>
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string plateList;

        /// <summary>
        /// Each get decodes a new array, so changing an element of the returned array leaves
        /// plateList unchanged until the array is assigned back.
        /// </summary>
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public PLATE_INFO[] plateLists
        {
            get
            {
                // A null or empty string yields null rather than an empty array. "".Equals(null)
                // is false and does not throw, so the null test at the end is still reached.
                if ("".Equals(plateList) || string.Empty.Equals(plateList) || plateList == null)
                {
                    return null;
                }
                Type plateType = typeof(PLATE_INFO);
                int byteLen = Marshal.SizeOf(plateType);

                // Text that is not valid base64 makes FromBase64String throw a FormatException,
                // which propagates out of the getter.
                byte[] bs = Convert.FromBase64String(plateList);
                // Integer division drops any partial item at the end. For example, if the struct
                // were 40 bytes and 100 bytes were decoded, itemLen is 2 and the last 20 bytes are
                // ignored.
                int itemLen = bs.Length / byteLen;
                PLATE_INFO[] changeInfos = new PLATE_INFO[itemLen];
                for (int i = 0; i < itemLen; i++)
                {
                    // Each item gets its own buffer because SwapDateBytes changes it in place
                    // before it is converted.
                    byte[] changeItemBytes = new byte[byteLen];
                    Array.Copy(bs, i * byteLen, changeItemBytes, 0, byteLen);
                    // Bytes 16 and 17, then 20 and 21, are swapped in each item before it is
                    // converted to a struct. The setter swaps them the same way, so a set followed
                    // by a get returns the same plates.
                    SwapDateBytes(changeItemBytes);
                    PLATE_INFO platInfo = (PLATE_INFO)ToolfunOperation.BytesToStuct(changeItemBytes, plateType);
                    changeInfos[i] = platInfo;
                }
                return changeInfos;
            }
            set
            {
                Type plateType = typeof(PLATE_INFO);
                int byteLen = Marshal.SizeOf(plateType);
                // A null value throws at infos.Length. An empty array stores "" in plateList,
                // which the getter then returns as null.
                PLATE_INFO[] infos = value;
                byte[] bs = new byte[byteLen * infos.Length];
                for (int i = 0; i < infos.Length; i++)
                {
                    // Each struct is marshalled into exactly byteLen bytes, so item i lands at
                    // offset i * byteLen. This is the same stride the getter uses to cut items
                    // apart.
                    byte[] tmp = ToolfunOperation.StructureToByteArray(infos[i], byteLen);
                    SwapDateBytes(tmp);
                    Array.Copy(tmp, 0, bs, i * byteLen, byteLen);
                }
                plateList = Convert.ToBase64String(bs);
            }
        }

        /// <summary>
        /// Swaps bytes 16 and 17, then 20 and 21, of one PLATE_INFO item: the message holds them
        /// in the other order from the struct.
        /// </summary>
        static void SwapDateBytes(byte[] item)
        {
            // Needs an item of at least 22 bytes, because index 21 is the highest one touched.
            byte temp = item[16];
            item[16] = item[17];
            item[17] = temp;
            temp = item[20];
            item[20] = item[21];
            item[21] = temp;
        }

        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string deviceIp = "";
        /// <summary>
        /// The plateLists setter does not update count; it stays at whatever the caller assigns.
        /// </summary>
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public int count = 0;
    }
    /// <summary>
    /// Has the same fields as BlackWhiltMonthPlateJSon, but plateList holds the structs directly,
    /// with no base64 packing and no byte swapping.
    /// </summary>
    [Serializable]
    public class BlackWhiltMonthPlateSendJSon
    {
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public E_PlateType type;

        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public PLATE_INFO[] plateList;
       
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string deviceIp = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public int count = 0;
    }
    [Serializable]
    public class ChangeShiftJSon
    {
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string dutyId = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string dutyName = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string workRecordId = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public long dutyStartTime = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public long dutyEndTime = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public int openByHandNum = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public int freeoutCarNum = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public double discountAmount = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public double turnover = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string shiftDefinitionName = "";
    }
    /// <summary>
    /// Repeats every ChangeShiftJSon field and adds advanceAmount, actualAmount and totalAmount.
    /// The two classes are unrelated types, so each field must be copied one at a time to go from
    /// one to the other.
    /// </summary>
    [Serializable]
    public class SaveChangeShiftJSon
    {
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string dutyId = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string dutyName = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string workRecordId = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public long dutyStartTime = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public long dutyEndTime = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public int openByHandNum = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public int freeoutCarNum = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public double discountAmount = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public double turnover = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string shiftDefinitionName = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public double advanceAmount = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public double actualAmount = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public double totalAmount = 0;
    }
    /// <summary>
    /// Carries one device table as text in dataBuf; obj turns that text into structs according to
    /// type.
    /// </summary>
    [Serializable]
    public class DeviceSetDataJSon
    {
        /// <summary>
        /// Parses dataBuf again on every read. It returns a TempCarChargeRule for the temporary fee
        /// table, a GenChargeRule[] for the complex charge table, and null for any other type or an
        /// empty buffer. Malformed numbers throw FormatException and missing fields throw
        /// IndexOutOfRangeException.
        /// </summary>
        public object obj
        {
            get
            {
                // Only the empty string is caught here. A null dataBuf reaches the null test
                // inside each case, or the final return null for the other types.
                if ("".Equals(dataBuf))
                {
                    return null;
                }
                switch (type)
                {
                    case DATA_TABLE_TYPE_E.DT_TEMPORARY_FEE_RULE_TABLE:
                        if ("".Equals(dataBuf) || string.Empty.Equals(dataBuf) || dataBuf == null)
                        {
                            return null;
                        }
                        int si = 0;
                        // Every ';' is removed, not only the last one, and the rest is split on
                        // ','. Example: "1,30,1,0,50,2,3;" gives id 1, FreeMinutes 30,
                        // IncludeFreeMinFlag 1, CrosstimeSpitFlag 0, MaxFeePerDay 50 and rule ids
                        // 2 and 3.
                        string[] arr = dataBuf.Replace(";", "").Split(',');
                        TempCarChargeRule temp = new TempCarChargeRule();
                        temp.id = uint.Parse(arr[si++]);
                        temp.FreeMinutes = uint.Parse(arr[si++]);
                        temp.IncludeFreeMinFlag = byte.Parse(arr[si++]);
                        temp.CrosstimeSpitFlag = byte.Parse(arr[si++]);
                        // float.Parse reads with the current culture, as the ToString calls in
                        // GetStringData write with it.
                        temp.MaxFeePerDay = float.Parse(arr[si++]);
                        // Holds up to 16 rule ids; more than 16 trailing values overflow the
                        // array. Each id is parsed as a uint, matching the values the sender writes.
                        temp.GenChargeRuleIDs = new uint[16];
                        // j counts the ids read. Slots after the last id stay 0, and GetStringData
                        // writes all 16 slots, so text it produced parses back to the same 16 ids.
                        var j = 0;
                        while (si < arr.Length)
                        {
                            temp.GenChargeRuleIDs[j] = uint.Parse(arr[si++]);
                            j++;
                        }
                        return temp;
                    case DATA_TABLE_TYPE_E.DT_COMPLEX_CHARGE_RULE_TABLE:
                        if ("".Equals(dataBuf) || string.Empty.Equals(dataBuf) || dataBuf == null)
                        {
                            return null;
                        }
                        // Drops the last character, expected to be the ';' that GetStringData
                        // writes after every record, then splits the records on ';'. Example:
                        // "1,0,30,1,60,5,20;2,1,800,1800,0,30,2,10;" gives two rules. Rule 1 is
                        // mode 0, a PeriodRule with Min 30, flag 1, unit 60, charge 5 and max 20.
                        // Rule 2 is mode 1, a TimezoneRule from 800 to 1800 with flag 0, unit 30,
                        // charge 2 and max 10.
                        string[] arrs = dataBuf.Substring(0, dataBuf.Length - 1).Split(';');
                        GenChargeRule[] temps = new GenChargeRule[arrs.Length];
                        int i = 0;
                        foreach (string str in arrs)
                        {
                            int si1 = 0;
                            string[] arr1 = str.Split(',');
                            GenChargeRule temp1 = new GenChargeRule();
                            temp1.id = uint.Parse(arr1[si1++]);
                            temp1.eMode = uint.Parse(arr1[si1++]);
                            // Mode 1 reads six more values and mode 0 reads five. Any other mode
                            // leaves rule unset and ignores the rest of the record.
                            switch (temp1.eMode)
                            {
                                case 1:
                                    TimezoneRule rule = new TimezoneRule();
                                    rule.StartTime = uint.Parse(arr1[si1++]);
                                    rule.EndTime = uint.Parse(arr1[si1++]);
                                    rule.PayPerViewFlag = byte.Parse(arr1[si1++]);
                                    rule.UnitTimeMin = uint.Parse(arr1[si1++]);
                                    rule.UnitTimeCharge = float.Parse(arr1[si1++]);
                                    rule.MaxCharge = float.Parse(arr1[si1++]);
                                    // The rule struct is stored in GenChargeRule.rule as a 64-byte
                                    // buffer; GetStringData reads it back with BytesToStuct using
                                    // the type that eMode selects.
                                    temp1.rule = ToolfunOperation.StructureToByteArray(rule, 64);
                                    break;
                                case 0:
                                    PeriodRule rule1 = new PeriodRule();
                                    rule1.Min = uint.Parse(arr1[si1++]);
                                    rule1.PayPerViewFlag = byte.Parse(arr1[si1++]);
                                    rule1.UnitTimeMin = uint.Parse(arr1[si1++]);
                                    rule1.UnitTimeCharge = float.Parse(arr1[si1++]);
                                    rule1.MaxCharge = float.Parse(arr1[si1++]);
                                    temp1.rule = ToolfunOperation.StructureToByteArray(rule1, 64);
                                    break;
                            }
                            // temps was sized from the record count, so i never passes its end.
                            temps[i++] = temp1;
                        }
                        return temps;
                }
                // Reached for every table type other than the two handled above.
                return null;
            }
        }
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string deviceIp = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public DATA_TABLE_TYPE_E type = unchecked((DATA_TABLE_TYPE_E)(-1));
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public int count = 0;

        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string dataBuf = "";
    }
    /// <summary>
    /// Names a device table by deviceIp and type, with offset and count fields;
    /// GetOfflineDeviceDataJSon has the same four fields and defaults.
    /// </summary>
    [Serializable]
    public class DeviceDataJSon
    {
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string deviceIp = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public int offset = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public int count = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public DATA_TABLE_TYPE_E type = unchecked((DATA_TABLE_TYPE_E)(-1));
    }
 
    /// <summary>
    /// Builds the text form that DeviceSetDataJSon.obj parses; GetStringData returns it and leaves
    /// this.dataBuf unchanged.
    /// </summary>
    [Serializable]
    public class SendDeviceDataJSon
    {
        /// <summary>
        /// obj must match this.type: a TempCarChargeRule for the temporary fee table or a
        /// GenChargeRule[] for the complex table. Any other object throws InvalidCastException. A
        /// null obj, or any other type, returns "". Example: id 1, FreeMinutes 30, flags 1 and 0,
        /// MaxFeePerDay 50 and ids 2 and 3 give "1,30,1,0,50,2,3,0,…,0;" with 16 ids.
        /// </summary>
        public string GetStringData(object obj)
        {
            StringBuilder sb = new StringBuilder("");
            switch (this.type)
            {
                case DATA_TABLE_TYPE_E.DT_TEMPORARY_FEE_RULE_TABLE:
                    if (obj == null)
                    {
                        return "";
                    }
                    TempCarChargeRule temp = (TempCarChargeRule)obj;
                    sb.Append(temp.id.ToString());
                    sb.Append("," + temp.FreeMinutes.ToString());
                    sb.Append("," + temp.IncludeFreeMinFlag.ToString());
                    sb.Append("," + temp.CrosstimeSpitFlag.ToString());
                    sb.Append("," + temp.MaxFeePerDay.ToString()); ;
                    // Writes every slot, zeros included, so the output always carries
                    // GenChargeRuleIDs.Length ids.
                    for (int i = 0; i < temp.GenChargeRuleIDs.Length; i++)
                    {
                        sb.Append("," + temp.GenChargeRuleIDs[i].ToString());
                    }
                    // One ';' closes the record; obj removes all semicolons before splitting.
                    sb.Append(";");
                    break;
                case DATA_TABLE_TYPE_E.DT_COMPLEX_CHARGE_RULE_TABLE:
                    if (obj == null)
                    {
                        return "";
                    }
                    GenChargeRule[] temps = (GenChargeRule[])obj;
                    foreach (GenChargeRule temp1 in temps)
                    {
                        sb.Append(temp1.id.ToString());
                        sb.Append("," + temp1.eMode.ToString());
                        // Modes other than 0 or 1 write only the id and the mode, which obj reads
                        // back with no rule.
                        switch (temp1.eMode)
                        {
                            case 1:
                                TimezoneRule rule = new TimezoneRule();
                                rule = (TimezoneRule)ToolfunOperation.BytesToStuct(temp1.rule, rule.GetType());
                                // Times are padded to four digits by getTimeStr. For example, 800
                                // becomes "0800", which uint.Parse in obj reads back as 800.
                                sb.Append("," + getTimeStr(rule.StartTime));
                                sb.Append("," + getTimeStr(rule.EndTime));
                                sb.Append("," + rule.PayPerViewFlag.ToString());
                                sb.Append("," + rule.UnitTimeMin.ToString());
                                sb.Append("," + rule.UnitTimeCharge.ToString());
                                sb.Append("," + rule.MaxCharge.ToString());
                                break;
                            case 0:
                                PeriodRule rule1 = new PeriodRule();
                                rule1 = (PeriodRule)ToolfunOperation.BytesToStuct(temp1.rule, rule1.GetType());
                                sb.Append("," + rule1.Min.ToString());
                                sb.Append("," + rule1.PayPerViewFlag.ToString());
                                sb.Append("," + rule1.UnitTimeMin.ToString());
                                sb.Append("," + rule1.UnitTimeCharge.ToString());
                                sb.Append("," + rule1.MaxCharge.ToString());
                                break;
                        }
                        // Each record ends with ';', which is why obj drops the final character
                        // before splitting on ';'.
                        sb.Append(";");
                    }
                    break;
            }
            return sb.ToString();
        }
        /// <summary>
        /// Left-pads the decimal value with zeros to four characters: 5 becomes "0005", 930 becomes
        /// "0930" and 1800 stays "1800". Five or more digits return "", and uint.Parse in obj
        /// throws FormatException on "".
        /// </summary>
        private string getTimeStr(uint time)
        {
            string ts = "";
            string s = time.ToString();
            switch (s.Length)
            {
                case 1:
                    ts = "000" + s;
                    break;
                case 2:
                    ts = "00" + s;
                    break;
                case 3:
                    ts = "0" + s;
                    break;
                case 4:
                    ts = s;
                    break;
                default:
                    break;
            }
            return ts;
        }
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string deviceIp = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public DATA_TABLE_TYPE_E type = unchecked((DATA_TABLE_TYPE_E)(-1));
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public int count = 0;

        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string dataBuf = "";
    }
 
    [Serializable]
    public class GetEntryAndExitDetailsJSon
    {
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string state = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string recordId = "";
    }
    /// <summary>
    /// Holds one vehicle's entry and exit record. The times are longs and the photo fields are
    /// strings; nothing in this class converts or checks them.
    /// </summary>
    [Serializable]
    public class EntryAndExitDetailsJSon
    {
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public bool isAuth = false;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string carNumber = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string authName = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public long validityPeriod = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string spaceName = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public long checkinTime = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string pavilioIn = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public long checkouTime = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string pavilioOut = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public double charge = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string photoDataIn = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string photoDataInMsg = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string photoDataOut = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string photoDataOutMsg = "";
    }
    /// <summary>
    /// Both lists are plain strings; this class does not split or check them.
    /// </summary>
    [Serializable]
    public class LimitInModeJSon
    {
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string channelIds = "";

        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string limitlnChannelIds = "";
    }
    [Serializable]
    public class GetOfflineDeviceDataJSon
    {
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string deviceIp = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public int offset = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public int count = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public DATA_TABLE_TYPE_E type = unchecked((DATA_TABLE_TYPE_E)(-1));
    }
    [Serializable]
    public class OfflineDeviceDataJSon
    {
        /// <summary>
        /// Typed as object, so its content depends on the code that fills it; nothing here
        /// constrains it.
        /// </summary>
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public object _params;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string deviceIp = "";
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public DATA_TABLE_TYPE_E type = unchecked((DATA_TABLE_TYPE_E)(-1));
    }
    [Serializable]
    public class PartInHeadNoteJSon
    {
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public int page = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public int size = 0;
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public int total = 0;

        /// <summary>
        /// Starts as an empty list, so code that reads data before it is assigned does not get
        /// null.
        /// </summary>
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public List<PartInNoteJSon> data = new List<PartInNoteJSon>();
    }
    /// <summary>
    /// Every public property reads and writes a private field; the string fields start as "" and
    /// checkinTime as 0.
    /// </summary>
    [Serializable]
    public class PartInNoteJSon
    {
        private long m_checkinTime;

        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string carNumber
        {
            get
            {
                return m_carNumber;
            }

            set
            {
                m_carNumber = value;
            }
        }

        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string carTypeName
        {
            get
            {
                return m_carTypeName;
            }

            set
            {
                m_carTypeName = value;
            }
        }

        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public long checkinTime
        {
            get
            {
                return m_checkinTime;
            }

            set
            {
                m_checkinTime = value;
            }
        }

        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string checkinTimeStr
        {
            get
            {

                // Computed on each read and has no setter. StaticHelper.JavaToCSharpTime converts
                // m_checkinTime, and the result is formatted with a 24-hour clock.
                return StaticHelper.JavaToCSharpTime(m_checkinTime).ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string channelName
        {
            get
            {
                return m_channelName;
            }

            set
            {
                m_channelName = value;
            }
        }

        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string photoPath
        {
            get
            {
                return m_photoPath;
            }

            set
            {
                m_photoPath = value;
            }
        }

        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string recordinId
        {
            get
            {
                return m_recordinId;
            }

            set
            {
                m_recordinId = value;
            }
        }

        /// <summary>
        /// Starts as "", so carNumber returns "" rather than null until it is assigned.
        /// </summary>
        private string m_carNumber = "";


        private string m_carTypeName = "";


        private string m_channelName = "";


        private string m_photoPath = "";


        private string m_recordinId = "";

    }
    /// <summary>
    /// Has the same layout as PartInHeadNoteJSon, except that page, size and total carry no
    /// serialization attributes; data holds PartOutNoteJSon items and starts empty.
    /// </summary>
    [Serializable]
    public class PartOutHeadNoteJSon
    {
        public int page = 0;
        public int size = 0;
        public int total = 0;

        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public List<PartOutNoteJSon> data = new List<PartOutNoteJSon>();
    }
}
