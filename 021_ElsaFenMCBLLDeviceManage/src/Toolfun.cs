/*
 * Static helpers for fuzzy plate comparison, text and integer conversion to bytes, and struct
 * packing. CompareCarNO slides the shorter plate along the longer, and CompareCarNOEx counts equal
 * positions in each window. The remaining methods turn strings and integers into byte forms and
 * copy structs to and from byte arrays through unmanaged memory, keeping no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
namespace ElsaFen.MC.BLL.DeviceManage
{
    class Toolfun
    {
        /// <summary>
        /// digit is the number of equal positions needed, and 99 demands exact equality. When the
        /// shorter plate has at least digit characters, a containment check runs first, then
        /// CompareCarNOEx on each window of the shorter plate's length; the branch below does the
        /// same with the roles swapped.
        /// </summary>
        public static bool CompareCarNO(string CarNOSour, string CarNODeci, int digit)
        {
            if (digit == 99)
            {
                return CarNODeci == CarNOSour;
            }
            if (CarNOSour.Length >= CarNODeci.Length && CarNODeci.Length >= digit)
            {
                if (CarNOSour.Contains(CarNODeci))
                {
                    return true;
                }

                bool resultEq = false;
                // There are length-difference-plus-one windows: Sour X1234567 and Deci 1234560
                // with digit 6 give windows X123456, with no aligned matches, and 1234567, which
                // matches 6 positions and returns true.
                for (int i = 0; i < CarNOSour.Length - CarNODeci.Length + 1; i++)
                {

                    resultEq = CompareCarNOEx(CarNOSour.Substring(i, CarNODeci.Length), CarNODeci, digit);
                    if (resultEq)
                    {
                        break;
                    }

                }
                return resultEq;


            }
            else



            {
                if (CarNODeci.Length > CarNOSour.Length && CarNOSour.Length >= digit)
                {
                    if (CarNODeci.Contains(CarNOSour))
                    {
                        return true;
                    }

                    bool resultEqv = false;
                    for (int i = 0; i < CarNODeci.Length - CarNOSour.Length + 1; i++)
                    {

                        resultEqv = CompareCarNOEx(CarNOSour, CarNODeci.Substring(i, CarNOSour.Length), digit);
                        if (resultEqv)
                        {
                            break;
                        }

                    }
                    return resultEqv;
                }
                else
                {






                    // Reached when the shorter plate has fewer than digit characters. Only plain
                    // containment can match, and only if the lengths differ by at most 8 minus
                    // digit: with digit 6, AB12 against AB123 differs by 1, within 2, and is
                    // contained, so the result is true.
                    if (System.Math.Abs(CarNOSour.Length - CarNODeci.Length) > 8 - digit)
                    {
                        return false;
                    }
                    else if (CarNOSour.Contains(CarNODeci) || CarNODeci.Contains(CarNOSour))
                    {
                        return true;
                    }
                    return false;
                }
            }
        }

        //由左边开始按字符比较
        static bool CompareCarNOEx(string CarNOSour, string CarNODeci, int digit)
        {
            bool result = false;
            int CompTimes = 0;//设置正确的统计次数
            int CompErr = 0;// 设置错误统计次数
            try
            {
                // Matches need not be consecutive, only at equal indexes; true is returned as soon
                // as digit matches are counted, and an index past the end of CarNODeci is caught
                // and gives false.
                for (int i = 0; i < CarNOSour.Length; i++)
                {
                    if (CarNOSour[i] == CarNODeci[i])
                    {
                        CompTimes++; //正确次数

                        if (CompTimes >= digit)
                        {
                            result = true;
                            return result;
                        }
                    }

                }
            }
            catch
            { }

            return result;
        }


        public static string gb2312_utf8(string text)
        {
            System.Text.Encoding gb, utf8;
            gb = System.Text.Encoding.GetEncoding("gb2312");
            utf8 = System.Text.Encoding.GetEncoding("utf-8");
            // Round trip through GB2312: characters GB2312 cannot hold come back as the encoding's
            // fallback character, and the rest come back unchanged.
            byte[] temp = gb.GetBytes(text);
            temp = System.Text.Encoding.Convert(gb, utf8, temp);

            return utf8.GetString(temp);

        }

        public static string get_uft8(string unicodeString)
        {
            UTF8Encoding utf8 = new UTF8Encoding();
            // Encoding and decoding with the same UTF-8 encoder returns an equal string for
            // well-formed text; unpaired surrogates come back as U+FFFD.
            Byte[] encodedBytes = utf8.GetBytes(unicodeString);

            string decodedString = utf8.GetString(encodedBytes);
            return decodedString;
        }

        public static string utf8_gb2312(string text)
        {
            //声明字符集   
            System.Text.Encoding utf8, gb;
            //gb2312   
            utf8 = System.Text.Encoding.GetEncoding("utf-8");
            gb = System.Text.Encoding.GetEncoding("gb2312");
            byte[] temp = utf8.GetBytes(text);
            // The UTF-8 bytes are converted to GB2312 and decoded, so characters outside GB2312
            // are replaced by the fallback character.
            byte[] temp1 = System.Text.Encoding.Convert(utf8, gb, temp);
            string result = gb.GetString(temp1);
            return result;

        }

        public static byte[] gb2312Byte(string text)
        {
            //声明字符集   
            System.Text.Encoding gb, utf8;
            //gb2312   
            gb = System.Text.Encoding.GetEncoding("gb2312");
            utf8 = System.Text.Encoding.GetEncoding("utf-8");
            byte[] temp = gb.GetBytes(text);
            // The result is a fixed 16-byte buffer with the GB2312 bytes first and zeros after. A
            // Chinese character takes two bytes, so eight of them fill it, and text longer than 16
            // bytes makes CopyTo throw.
            byte[] bytetmp = new byte[16];
            temp.CopyTo(bytetmp, 0);
            temp = System.Text.Encoding.Convert(gb, utf8, temp);
            return bytetmp;

        }

        public static byte[] CopyByte(byte[] a, byte[] b)
        {
            // A single line-feed byte 0x0A joins a and b, so {1,2} and {3} give {1,2,0x0A,3}.
            byte[] c = new byte[a.Length + b.Length + 1];
            a.CopyTo(c, 0);
            c[a.Length] = 0x0a;
            b.CopyTo(c, a.Length + 1);
            return c;
        }

        public static IEnumerable<T> CombineArray<T>(params T[][] arrays)
        {
            // Items are yielded lazily in argument order, and nothing is read until the sequence
            // is enumerated.
            foreach (T[] a in arrays)
                foreach (T item in a)
                    yield return item;
        }

        public static byte[] intToBytes2(int value)
        {
            byte[] src = new byte[2];
            // Only the low 16 bits are kept, high byte first: 300 gives {0x01, 0x2C}.
            src[0] = (byte)((value >> 8) & 0xFF);
            src[1] = (byte)(value & 0xFF);
            return src;
        }

        public static byte[] intToBytes2Ex(int value)
        {
            byte[] src = new byte[2];
            // The same 16 bits come out low byte first: 300 gives {0x2C, 0x01}.
            src[1] = (byte)((value >> 8) & 0xFF);
            src[0] = (byte)(value & 0xFF);
            return src;
        }

        public static byte[] ZVintToBytes2Ex(int value)
        {
            byte[] src = new byte[2];
            src[0] = (byte)((value >> 8) & 0xFF);
            src[1] = (byte)(value & 0xFF);
            // A zero high byte is dropped, so 64 gives {0x40} while 300 gives {0x01, 0x2C}. Bits
            // above 16 are lost first, so 65541 also gives the single byte {0x05}.
            if (src[0] == 0x00)
            {
                return new byte[] { src[1] };
            }
            else
                return src;

        }


        public static byte[] VZintToBytes2Ex(int value)
        {
            byte[] src = new byte[2];
            src[0] = (byte)((value >> 8) & 0xFF);
            src[1] = (byte)(value & 0xFF);
            return src;
        }

        public static DateTime OldDecodeTime(int t)
        {
            int ret = t;
            try
            {
                // t is read as a mixed-radix count, taking seconds in base 60, then minutes 60,
                // hours 24, days 31 and months 12, with the rest added to 2000 as years. For
                // example, 3661 gives 1 second, 1 minute, 1 hour, day 1, month 1 and a year offset
                // of 0.
                int s = t % 60;

                t = t / 60;
                int n = t % 60;

                t = t / 60;
                int h = t % 24;

                t = t / 24;
                // Every month counts as 31 days, so a value such as day 31 in a 30-day month, or a
                // negative t, makes the parse fail; the catch logs the input and returns the
                // current time.
                int d = t % 31 + 1;

                t = t / 31;
                int m = t % 12 + 1;

                t = t / 12;
                int yr = t + 2000;

                return Convert.ToDateTime(yr + "-" + m + "-" + d + " " + h + ":" + n + ":" + s);
            }
            catch (Exception ex)
            {
                Framework.Utility.WriteException.PrintLog("int time is error:ret" + ret);
                Framework.Utility.WriteException.Write(ex);
                return DateTime.Now;
            }
        }

        /// <summary>
        /// 结构体转byte数组
        /// </summary>
        /// <param name="obj">要转换的结构体</param>
        /// <param name="byteLength">需要返回的byte[]的长度</param>
        /// <returns></returns>
        public static byte[] StructureToByteArray(object obj, int byteLength)
        {
            int len = Marshal.SizeOf(obj);
            // The array has byteLength bytes, but only the struct's marshalled size is copied in,
            // so a larger byteLength leaves zero padding at the end.
            byte[] bytes = new byte[byteLength];
            IntPtr ptr = Marshal.AllocHGlobal(len);
            Marshal.StructureToPtr(obj, ptr, false);
            Marshal.Copy(ptr, bytes, 0, len);
            Marshal.FreeHGlobal(ptr);
            return bytes;
        }

        /// <summary>
        /// byte数组转结构体
        /// </summary>
        /// <param name="bytes">byte数组</param>
        /// <param name="type">结构体类型</param>
        /// <returns></returns>
        public static object BytesToStuct(byte[] bytes, Type type)
        {
            int size = Marshal.SizeOf(type);
            // An array shorter than the struct yields null rather than an exception, and bytes
            // beyond the struct size are ignored.
            if (size > bytes.Length)
            {
                return null;
            }
            //分配结构体大小的内存空间
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //将byte数组拷贝到分配好的内存空间
            Marshal.Copy(bytes, 0, structPtr, size);
            //将内存空间转换为目标结构体
            object obj = Marshal.PtrToStructure(structPtr, type);
            //释放内存空间
            Marshal.FreeHGlobal(structPtr);
            return obj;
        }

        public static List<object> BytesToStuctList(byte[] bytes, Type type)
        {
            List<object> objlist = new List<object>();
            int size = Marshal.SizeOf(type);
            Framework.Utility.WriteException.PrintLog("type's size is  " + size + " and bytes size is " + bytes.Length);
            if (size > bytes.Length)
            {
                return null;
            }
            // Only whole structs are read: 20 bytes with an 8-byte struct give 2 objects, and the
            // last 4 bytes are ignored.
            int counts = bytes.Length / size;
            for (int i = 0; i < counts; i++)
            {
                //分配结构体大小的内存空间
                IntPtr structPtr = Marshal.AllocHGlobal(size);
                //将byte数组拷贝到分配好的内存空间
                Marshal.Copy(bytes, i * size, structPtr, size);
                //将内存空间转换为目标结构体
                object obj = Marshal.PtrToStructure(structPtr, type);
                //释放内存空间
                Marshal.FreeHGlobal(structPtr);

                objlist.Add(obj);
            }
            return objlist;
        }


    }

}
