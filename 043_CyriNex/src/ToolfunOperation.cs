/*
 * Static helpers for plate matching, GB2312 and UTF-8 text conversion, byte packing and binary
 * decoding. CompareCarNO chooses between exact equality, substring containment and a fuzzy test.
 * The fuzzy test, CompareCarNOEx, counts equal characters position by position at each alignment
 * of the shorter string inside the longer. The byte helpers build two-byte integers in either
 * order, join arrays, pack and unpack structures through unmanaged memory, and decode a packed
 * integer time. The plate comparers and the two string conversions catch their own exceptions, log
 * them with NoteOperation.WriteNote, pass them to AllWebSocketFunctions.ExceNoteUpLoad_JSon and
 * return a neutral value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Net.Sockets;

using System.Runtime.InteropServices;


namespace CyriNex
{
    public class ToolfunOperation
    {
        /// <summary>
        /// 比较车牌方法
        /// 比较规则为，车牌一致，或者匹配规则中包含该一致车牌
        /// 例如：待比对为绑定信息 浙BD32356、浙BD3235；匹配信息都可以 浙BD32323
        /// </summary>
        /// <param name="CarNOSour"></param>
        /// <param name="CarNODeci"></param>
        /// <param name="digit"></param>
        /// <returns></returns>
        public static bool CompareCarNO(string CarNOSour, string CarNODeci, int digit)
        {
            try
            {
                //精确匹配
                if (digit == 99)
                {
                    // digit 99 means an exact match; any other value is the minimum number of
                    // equal positions required.
                    return CarNODeci == CarNOSour;
                }

                // Covers a target no longer than the source and at least digit long. For example,
                // source "ABC1234", target "ABC1299" and digit 5 give one window at i = 0. There
                // A, B, C, 1 and 2 match, and 5 >= 5 returns true.
                if (CarNOSour.Length >= CarNODeci.Length && CarNODeci.Length >= digit)
                {
                    if (CarNOSour.Contains(CarNODeci)) { return true; }

                    bool res = false;
                    // The bound keeps every window of target length inside the source; the first
                    // matching window ends the search.
                    for (int i = 0; i < CarNOSour.Length - CarNODeci.Length + 1; i++)
                    {
                        res = CompareCarNOEx(CarNOSour.Substring(i, CarNODeci.Length), CarNODeci, digit);
                        if (res) { break; }
                    }
                    return res;
                }
                else if (CarNODeci.Length > CarNOSour.Length && CarNOSour.Length >= digit)
                {
                    // Mirror case where the target is longer, so the source is slid across the
                    // target instead.
                    if (CarNODeci.Contains(CarNOSour)) { return true; }

                    bool res = false;
                    for (int i = 0; i < CarNODeci.Length - CarNOSour.Length + 1; i++)
                    {
                        res = CompareCarNOEx(CarNOSour, CarNODeci.Substring(i, CarNOSour.Length), digit);
                        if (res) { break; }
                    }
                    return res;
                }
                else
                {
                    // Reached when the shorter string has fewer than digit characters; lengths may
                    // then differ by at most 8 - digit, and only containment counts. With digit 6,
                    // "AB12" and "AB123" differ by 1 <= 2, and "AB123" contains "AB12", so the
                    // result is true.
                    if (Math.Abs(CarNOSour.Length - CarNODeci.Length) > 8 - digit) { return false; }

                    if (CarNOSour.Contains(CarNODeci) || CarNODeci.Contains(CarNOSour)) { return true; }

                    return false;
                }
            }
            catch (System.Exception exc)
            {
                
                // A null argument lands here because reading Length on null throws; the result is
                // then false.
                NoteOperation.WriteNote("异常", "问题说明：" + exc.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exc.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + exc.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name); 

                return false;
            }
        }

        /// <summary>
        /// Counts positions where both strings hold the same character, not necessarily
        /// consecutive, and returns true as soon as the count reaches digit; CompareCarNO always
        /// passes two strings of equal length.
        /// </summary>
        private static bool CompareCarNOEx(string CarNOSour, string CarNODeci, int digit)
        {
            try
            {
                bool res = false;

                int count = 0;
                int countErr = 0;
                // If CarNODeci were shorter, indexing would throw; this inner catch swallows that
                // and the method returns false.
                try
                {
                    for (int i = 0; i < CarNOSour.Length; i++)
                    {
                        if (CarNOSour[i] == CarNODeci[i])
                        {
                            count++;
                            if (count >= digit)
                            {
                                res = true;
                                return res;
                            }
                        }
                    }
                }
                catch { }
                return res;
            }
            catch (System.Exception exc)
            {
                
                NoteOperation.WriteNote("异常", "问题说明：" + exc.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exc.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + exc.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name); 
                return false;
            }

        }

        public static string gb2312_utf8(string text)
        {
            try
            {
                //声明字符集   

                System.Text.Encoding utf8, gb2312;

                //gb2312   
                gb2312 = System.Text.Encoding.GetEncoding("gb2312");

                // If the gb2312 code page is unavailable, as on .NET Core without a registered
                // CodePagesEncodingProvider, GetEncoding throws and the catch returns the original
                // text.
                utf8 = System.Text.Encoding.GetEncoding("utf-8");

                byte[] gb;

                // Characters with no GB2312 form become '?' under the default replacement
                // fallback, so the round trip returns the text with those characters replaced.
                gb = gb2312.GetBytes(text);

                gb = System.Text.Encoding.Convert(gb2312, utf8, gb);

                //返回转换后的字符   

                return utf8.GetString(gb);

            }
            catch (System.Exception exc)
            {
                
                NoteOperation.WriteNote("异常", "问题说明：" + exc.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exc.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + exc.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name); 
                return text;
            }
        }

        public static string utf8_gb2312(string text)
        {
            try
            {
                //声明字符集   

               System.Text.Encoding utf8, gb2312;

                utf8 = System.Text.Encoding.GetEncoding("utf-8");

                gb2312 = System.Text.Encoding.GetEncoding("gb2312");  

                byte[] utf;

                // Every string encodes to UTF-8, so any loss happens in Convert, where characters
                // outside GB2312 become '?'.
                utf = utf8.GetBytes(text);
   
                utf = System.Text.Encoding.Convert(utf8, gb2312, utf);
       
                return gb2312.GetString(utf);

            }
            catch (System.Exception exc)
            {
                
                NoteOperation.WriteNote("异常", "问题说明：" + exc.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exc.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + exc.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name); 
                return text;
            }
        }

        public static byte[] gb2312Byte(string text)
        {
            System.Text.Encoding utf8, gb2312;

            //gb2312   
            gb2312 = System.Text.Encoding.GetEncoding("gb2312");

            utf8 = System.Text.Encoding.GetEncoding("utf-8");


            byte[] gb;

            // Fixed 16-byte result, zero-padded: five GB2312 Chinese characters take 10 bytes and
            // leave six zeros. More than 16 bytes makes CopyTo throw, and nothing here catches it.
            byte[] bRet = new byte[16];
            
            gb = gb2312.GetBytes(text);         
              
            gb.CopyTo(bRet, 0);
           
            return bRet;
        }

        public static byte[] CopyByte(byte[] a, byte[] b)
        {
            // The extra byte holds a line feed (10) between a and b: a 3-byte and a 2-byte array
            // give 6 bytes, with the separator at index 3.
            byte[] Rbyte = new byte[a.Length + b.Length + 1];

            a.CopyTo(Rbyte, 0);
            Rbyte[a.Length] = Convert.ToByte(10);

            b.CopyTo(Rbyte, a.Length + 1);

            return Rbyte;
        }


        static public IEnumerable<T> CombineArray<T>(params T[][] arrays)

        {

            // Lazy: nothing is read until enumeration, and items come out array by array in
            // argument order; a null inner array throws only when reached.
            foreach (T[] array in arrays)

                foreach (T item in array)

                    yield return item;

        }


        /// <summary>
        /// 整数转换成小写字节
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] intToBytes2(int value)
        {
            byte[] de_iphead;
            de_iphead = new byte[2];
            // High byte first, and only the low 16 bits survive: 0x1234 gives {0x12, 0x34}, and
            // 0x11170 gives {0x11, 0x70}.
            de_iphead[0] = (byte)((value >> 8) & 0xff);
            de_iphead[1] = (byte)(value & 0xff);
            return de_iphead;
        }


        /// <summary>
        /// 整数转换成大写字节
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] intToBytes2Ex(int value)
        {
            byte[] de_iphead;
            de_iphead = new byte[2];
            // Low byte first, the reverse of intToBytes2: 0x1234 gives {0x34, 0x12}.
            de_iphead[1] = (byte)((value >> 8) & 0xff);
            de_iphead[0] = (byte)(value & 0xff);
            return de_iphead;
        }

        public static DateTime OldDecodeTime(int t)
        {
            int oldValue = t;
            try
            {
                // Mixed-radix decode with 60 seconds, 60 minutes, 24 hours, 31 days per month and
                // 12 months, with years counted from 2000. For example, t = 90061 yields second 1,
                // minute 1, hour 1, day 2, month 1 and year offset 0.
                int second = t % 60;
                t = t / 60;
                int minute = t % 60;
                t = t / 60;
                int hour = t % 24;
                t = t / 24;
                int day = t % 31 + 1;
                t = t / 31;
                int month = t % 12 + 1;
                t = t / 12;
                int year = t + 2000;
                // Every month is taken as 31 days, so a day past the real month end, or any
                // negative input, makes this constructor throw, and the catch returns the current
                // time instead.
                DateTime time = new DateTime(year, month, day, hour, minute, second);
                return time;
            }
            catch (System.Exception)
            {
                return StaticHelper.getCurTime();
            }
        }

        //结构体转字节
        public static byte[] StructureToByteArray(object obj, int byteLength)
        {
            // byteLength must be at least Marshal.SizeOf(obj), or Marshal.Copy throws; any extra
            // bytes in the result stay zero.
            int rawsize = Marshal.SizeOf(obj);

            byte[] rawdata = new byte[byteLength];

            IntPtr buffer = Marshal.AllocHGlobal(rawsize);

            // With fDeleteOld false, the structure is written into fresh unmanaged memory, which
            // FreeHGlobal releases after the copy.
            Marshal.StructureToPtr(obj, buffer, false);

            Marshal.Copy(buffer, rawdata, 0, rawsize);

            Marshal.FreeHGlobal(buffer);
            return rawdata;
        }

        //字节转结构体
        public static object BytesToStuct(byte[] bytes, Type type)
        {
            //得到结构体的大小 
             int size = Marshal.SizeOf(type);

            //byte数组长度小于结构体的大小 
             if (size > bytes.Length)
             {
                //返回空 
                 return null;
             }
            //分配结构体大小的内存空间 
             IntPtr structPtr = Marshal.AllocHGlobal(size);

            //将byte数组拷到分配好的内存空间 
             Marshal.Copy(bytes, 0, structPtr, size);

            //返回结构体 
             object obj = Marshal.PtrToStructure(structPtr, type);

            //释放内存空间 
             Marshal.FreeHGlobal(structPtr);

            //返回结构体 
             return obj;

        }

    }
}
