using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CyriNex
{
    /// <summary>
    /// Serializable must also be on every nested type. MainBody and Mainextinfo both carry it, so
    /// the whole graph can be binary-serialized.
    /// </summary>
    [Serializable]
    public class HwInfoDataModel
    {
        /// <summary>
        /// body has no XmlIgnore, so it is the only property XmlSerializer writes here. Every
        /// MainBody property is ignored, so it comes out as an empty element.
        /// </summary>
        public MainBody body { get; set; }

        /// <summary>
        /// XmlIgnore keeps the property out of XmlSerializer output and input. Browsable(false)
        /// only hides it from property grids.
        /// </summary>
        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public string err_msg { get; set; }

        /// <summary>
        /// An absent state reads as 0, the int default, so 0 cannot be told apart from missing.
        /// </summary>
        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public int state { get; set; }

        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public string type { get; set; }

    }

    /// <summary>
    /// Property names stay as written, in snake_case. Any name-based serializer keys on them, so
    /// renaming one changes the data it reads and writes.
    /// </summary>
    [Serializable]
    public class MainBody
    {
        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public string alg_ver { get; set; }

        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public string batch_number { get; set; }

        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public int board_version { get; set; }

        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public int dev_type { get; set; }

        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public string drv_ver { get; set; }

        /// <summary>
        /// exdataSize is long, unlike the int fields, so values above 2,147,483,647 fit. Narrowing
        /// it to int would overflow on such data.
        /// </summary>
        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public long exdataSize { get; set; }

        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public int exdata_checker { get; set; }

        /// <summary>
        /// ext_info stays null when its data is absent, so read it with a null check.
        /// </summary>
        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public Mainextinfo ext_info { get; set; }

        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public int hw_flag { get; set; }

        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public string hw_version { get; set; }

        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public string isp_ver { get; set; }

        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public string mac_addr { get; set; }

        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public string oem_info { get; set; }

        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public int profocus_flag { get; set; }

        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public string serial_num { get; set; }

        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public string soft_ver { get; set; }

        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public string system_ver { get; set; }

        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public string title { get; set; }

        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public int write_status { get; set; }
    }

    /// <summary>
    /// The same rules as MainBody apply: every property is XmlIgnore, so XmlSerializer writes none
    /// of them.
    /// </summary>
    [Serializable]
    public class Mainextinfo
    {
        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public string product_type { get; set; }

        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public string product_name { get; set; }

        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public string product_code { get; set; }

        /// <summary>
        /// monitor_numbers defaults to 0 when absent, the same value a real zero would give.
        /// </summary>
        [XmlIgnore]//XmlIgnore 指定字段或属性设置为生成是忽略此字段。 
        [Browsable(false)]
        [DataMember(IsRequired = false)]//成员添加 DataMember 用于添加“可序列化”。IsRequired 指定在对象序列化为 JSON 或 XML 时是应忽略还是应输出成员。  
        public int monitor_numbers { get; set; }
    }
}
