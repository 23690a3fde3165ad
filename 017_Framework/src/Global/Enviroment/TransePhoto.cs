/*
 * Holds a set of photo transfer settings as a serializable object with plain get/set properties
 * and no validation, and compares two instances by value over all nine properties through the
 * Equals overload.
 */
using System;

namespace Framework.Global.Enviroment
{
    /// <summary>
    /// The attribute lets formatters that require it serialize every private field, including all
    /// those behind the properties below.
    /// </summary>
    [Serializable]
    public class TransePhoto
    {
        bool useHttp;
        public bool UseHttp
        {
            get { return useHttp; }
            set { useHttp = value; }
        }
        string photoDirectory;
        public string PhotoDirectory
        {
            get { return photoDirectory; }
            set { photoDirectory = value; }
        }
        int port;
        public int Port
        {
            get { return port; }
            set { port = value; }
        }
        int transeType;
        public int TranseType
        {
            get { return transeType; }
            set { transeType = value; }
        }
        int realTime;
        public int RealTime
        {
            get { return realTime; }
            set { realTime = value; }
        }
        int transInterval;
        public int TransInterval
        {
            get { return transInterval; }
            set { transInterval = value; }
        }
        string transTimes;
        public string TransTimes
        {
            get { return transTimes; }
            set { transTimes = value; }
        }
        string timeZone;
        public string Timezone
        {
            get { return timeZone; }
            set{ timeZone=value;}
        }
        
        //创建终端
        bool addNewTerminal;
        public bool AddNewTerminal
        {
            get { return addNewTerminal; }
            set { addNewTerminal = value; }
        }
        /// <summary>
        /// This overloads rather than overrides Object.Equals, so collections and calls typed as
        /// object still compare by reference; a null argument throws NullReferenceException on the
        /// first property read.
        /// </summary>
        public bool Equals(TransePhoto entity)
        {
            // Strings compare by content and two nulls count as equal; for example, settings
            // identical except Port 80 versus 8080 return false.
            if (this.UseHttp != entity.UseHttp || this.PhotoDirectory != entity.PhotoDirectory || this.Port != entity.Port ||
                this.TranseType != entity.TranseType || this.RealTime != entity.RealTime || this.TransInterval != entity.TransInterval ||
                this.TransTimes != entity.TransTimes || this.Timezone != entity.Timezone || this.AddNewTerminal != entity.AddNewTerminal)
                return false;
            else
                return true;
        }
    }
}
