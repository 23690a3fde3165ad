/*
 * Shared constants for text separators, file names, template and algorithm type codes, and paths.
 * Everything here is either a compile-time const or a static field set once when the type is first
 * used.
 */
using System;

namespace Framework.Global.Enviroment
{
    public class CommonString
    {
        /// <summary>
        /// A character array, so it can be passed to methods like IndexOfAny to reject input that
        /// holds a semicolon.
        /// </summary>
        public static char[] InvalidInput = new char[] { ';' };
        /// <summary>
        /// Read once, when the type is first used, from the system's Common Program Files folder.
        /// </summary>
        public static string CommonFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonProgramFiles);
        public const string DollarTag = "$";
        public const string PoingString = ".";
        public const string CommaString = ",";
        public const char CommaChar = ',';
        public const char DivideChar = '/';
        public const string equal_str = "=";
        public const string Prefix_pc = "pc_";
        public const string ProductName = "ElsaFen.TC";
        public const string MinusString = "-";
        public const string Finger = "picEdtFinger";
        public const string SMTP = "smtp";
        /// <summary>
        /// The type and algorithm codes are strings, not numbers, so they compare against text
        /// values.
        /// </summary>
        public const string FACE_TEMPLATETYPE = "99";
        public const string TEMPLATETYPE9 = "9";
        public const string TEMPLATETYPE10 = "10";
        public const string ALGORITHM9 = "9";
        public const string ALGORITHM10 = "10";
        public const string ALGORITHM50 = "50";
        public const string CHECKEDFIELD = "IsSelect";
        public const string UNDERLINE = "_";

        /// <summary>
        /// The leading asterisk lets this name work as a wildcard search pattern rather than one
        /// exact file name.
        /// </summary>
        public const string EntryAttlogFileName = "*AttEncryptLog.dat";
        public const string AttlogFileName = "sn.txt";
        public const string UserInfoFieName = "user.dat";
        public const string Template9FieName = "finger.dat";
        public const string Template10FieName = "template.fp10.1";
        public const string UDataFileName = "udata.dat";
        public const string SMSFileName = "sms.dat";
        public const string FaceFileName = "ssrface.dat";
        public const string LicenseFile = "License.lic";
        public const string LeftSlash = @"\";
        public const char EnterCharacter = '\n';
        public const char TabCharacter = '\t';

        /// <summary>
        /// Starts and ends with a backslash, so it can be put straight between a base folder and a
        /// file name by concatenation.
        /// </summary>
        public const string MsgTmp = @"\Resources\MsgTemplate\";

        public const int FACE_STRUCT_SIZE = 2576;

        public const string ZKLicenseDLL = "checkzklic.dll";
    }
}
