/*
 * Converts objects to and from text or bytes in three ways: DataContractSerializer with Base64
 * text, BinaryFormatter with raw bytes, and XmlSerializer with XML strings. Each deep-copy method
 * is a serialize call followed by the matching deserialize call. Separate helpers read XML without
 * a serializer, either copying child element text onto same-named public properties by reflection
 * or parsing one node's text as a string, date, integer or decimal. Parse failures in those node
 * readers are logged through WriteException, and a default value is returned instead.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Framework.Utility
{
    /// <summary>
    /// 序列化帮助类
    /// </summary>
    public static class SerializationHelper
    {
        /// <summary>
        /// 格式化操作
        /// </summary>
        private static XmlObjectSerializer GetFormatter(Type type)
        {
            // A new serializer is built on each call for the given root type, and that type must
            // follow data contract rules or writing and reading throw.
            return new DataContractSerializer(type);
        }
        /// <summary>
        /// 序列化对象()
        /// </summary>
        /// <param name="graph">对象源</param>
        /// <returns>Base64格式的字符串</returns>
        public static string SerializeObjectToString(object graph)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // A null graph is written with typeof(object) as its root type; otherwise the
                // runtime type is used, not the argument's static type.
                var formatter = GetFormatter(graph == null ? typeof(object) : graph.GetType());
                formatter.WriteObject(memoryStream, graph);
                var bytes = memoryStream.ToArray();
                return Convert.ToBase64String(bytes);
            }
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <typeparam name="T">要转换的类型</typeparam>
        /// <param name="graph">序列化后的字符串</param>
        /// <returns>T</returns>
        public static T DeserializeStringToObject<T>(string graph)
        {
            // Input must be Base64 text, as SerializeObjectToString produces; otherwise
            // FromBase64String throws FormatException.
            byte[] bytes = Convert.FromBase64String(graph);
            using (MemoryStream memoryStream = new MemoryStream(bytes))
            {
                var formatter = GetFormatter(typeof(T));
                // The reader expects the root element of typeof(T), so the payload must have been
                // written from an object whose runtime type is T.
                return (T)formatter.ReadObject(memoryStream);
            }
        }
        /// <summary>
        /// 序列化并反序列化,获取对象的拷贝
        /// </summary>
        /// <typeparam name="T">要拷贝的对象</typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static T GetDeepCopy<T>(T obj)
        {
            // The copy shares no references with obj, and it carries only the members that the
            // data contract serializer writes.
            string SerializeValue = SerializeObjectToString(obj);
            return DeserializeStringToObject<T>(SerializeValue);
        }

        /// <summary>
        /// 二进制序列化为字节
        /// </summary>
        public static byte[] SerializeToBytes(object graph)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // BinaryFormatter requires graph and every object it references to be marked
                // serializable; otherwise Serialize throws.
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(ms, graph);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 从字节反序列化
        /// </summary>
        public static object DeserializeFromBytes(byte[] bytes)
        {
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                return new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(ms);
            }
        }

        /// <summary>
        /// 经二进制序列化得到对象的深拷贝
        /// </summary>
        public static object DeepClone(object obj)
        {
            // Copies through BinaryFormatter bytes, so the caller gets back an untyped object that
            // must be cast.
            return DeserializeFromBytes(SerializeToBytes(obj));
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="t">对象</param>
        /// <returns></returns>
        public static string Serialize<T>(T t)
        {
            using (StringWriter sw = new StringWriter())
            {
                // The runtime type of t drives the serializer, so a null t throws before any XML
                // is written, and a derived instance is written as its own type.
                Type type = t.GetType();
                XmlSerializer serializer = new XmlSerializer(type);
                serializer.Serialize(sw, t);
                return sw.ToString();
            }
        }

        /// <summary>
        /// 包含默认命名空间、附加命名空间、默认命名的序列化
        /// </summary>
        /// <param name="model">对象</param>
        /// <param name="extraTypes">附加命名</param>
        /// <returns></returns>
        public static string SerializeEx<T>(T model, Type[] extraTypes)
        {
            XmlSerializerNamespaces nameSpace = new XmlSerializerNamespaces();
            // Mapping an empty prefix to an empty namespace stops XmlSerializer from adding its
            // default xsi and xsd declarations to the root element.
            nameSpace.Add(string.Empty, string.Empty);
            string data = null;
            // extraTypes lets the serializer handle derived instances held in members declared as
            // a base type.
            XmlSerializer ser = new XmlSerializer(model.GetType(), extraTypes);
            using (Stream stream = new MemoryStream())
            {
                ser.Serialize(stream, model, nameSpace);
                // The buffer is sized to the whole stream, but reading begins at byte 23, so the
                // first 23 bytes of output are left out; read holds the count actually copied, and
                // only that many bytes are decoded.
                byte[] buffer = new byte[stream.Length];
                stream.Position = 23;
                int read = stream.Read(buffer, 0, buffer.Length);
                stream.Close();
                data = Encoding.UTF8.GetString(buffer, 0, read);

            }
            return data;
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static T DeSerialize<T>(string xml)
        {
            using (StringReader sr = new StringReader(xml))
            {
                XmlSerializer xmldes = new XmlSerializer(typeof(T));
                // The XML root must match what XmlSerializer expects for T; otherwise Deserialize
                // throws InvalidOperationException.
                return (T)xmldes.Deserialize(sr);
            }
        }
        /// <summary>
        /// 根据XML填充实体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="model"></param>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static T FillModel<T>(T model, string xml) where T : class, new()
        {
            XmlDocument xDoc = new XmlDocument();
            // LoadXml throws on malformed text. The root's children are then matched to model's
            // properties with no skipped names and no recursion.
            xDoc.LoadXml(xml);
            XmlNode xNode = xDoc.DocumentElement;
            return PopulateEntityFromCollection(model, xNode);
        }
        /// <summary>
        /// 根据XML节点填充实体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="model"></param>
        /// <param name="root"></param>
        /// <returns></returns>
        public static  T PopulateEntityFromCollection<T>(T model, XmlNode root) where T : class, new()
        {
            return PopulateEntityFromCollection(model, root, new string[] { }, false);
        }
        /// <summary>
        /// 根据XML节点填充实体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="model"></param>
        /// <param name="root"></param>
        /// <param name="skipNodes">跳过的属性</param>
        /// <param name="boolRecursive"></param>
        /// <returns></returns>
        public static T PopulateEntityFromCollection<T>(T model, XmlNode root, string[] skipNodes, bool boolRecursive) where T : class, new()
        {
            if (null == model)
            {
                // model is required because its runtime type supplies the property list, and it is
                // the object that is filled and returned.
                throw new ArgumentNullException("model");
            }
            Type typeModel = model.GetType();

            foreach (XmlNode cNode in root.ChildNodes)
            {
                bool skip = false;
                foreach (string skipNode in skipNodes)
                {
                    // Skip names are compared without regard to case, so "name" skips a Name
                    // element.
                    if (0 == String.Compare(skipNode, cNode.Name, true))
                    {
                        skip = true;
                        break;
                    }
                }
                if (skip)
                {
                    continue;
                }

                // GetProperty matches the element name case-sensitively against public properties,
                // and nodes with no matching property are ignored.
                System.Reflection.PropertyInfo p = typeModel.GetProperty(cNode.Name);
                if (null == p)
                {
                    continue;
                }

                // A node whose first child is an element is treated as a nested object, while
                // text-only and empty nodes go to the leaf branch.
                if (cNode.HasChildNodes && cNode.FirstChild.NodeType == XmlNodeType.Element)
                {
                    if (!boolRecursive)
                    {
                        continue;
                    }
                    // A nested object is filled in place only when the property already holds an
                    // instance; no new instance is created here.
                    object cModel = p.GetValue(model, null);
                    if (null == cModel)
                    {
                        continue;
                    }
                    // Recurses with T as object on the existing instance, which is then written
                    // back to the property.
                    PopulateEntityFromCollection<object>(cModel, cNode, skipNodes, boolRecursive);
                    p.SetValue(model, cModel, null);
                }
                else
                {
                    // Types whose full name starts with "System", such as string, primitives,
                    // DateTime and Nullable, are converted from the trimmed text. For Nullable the
                    // underlying type is the target, so an int? property with the text " 42 "
                    // receives 42. A conversion error, including empty text for a numeric type, is
                    // thrown out of this method.
                    if (p.PropertyType.FullName.StartsWith("System"))
                    {
                        p.SetValue(model, Convert.ChangeType(cNode.InnerText.Trim(), Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType), null);
                    }
                    else
                    {
                        // Other property types get a value only when the text parses as an Int32.
                        // A SetValue failure is logged, not thrown, so the property keeps its
                        // earlier value.
                        int t = 0;
                        if (Int32.TryParse(cNode.InnerText, out t))
                        {
                            try
                            {
                                p.SetValue(model, t, null);
                            }
                            catch (Exception ex)
                            {
                                WriteException.Debug(ex);
                            }
                        }
                    }
                }
            }
            return model;
        }


        /// <summary>
        /// xml转成ToString(string)
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="propertyName">属性名</param>
        /// <returns></returns>
        public static string GetPropertyValueStr(string xml, string propertyName)
        {
            string str = "";
            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(xml);
            XmlNode xNode = xDoc.DocumentElement;
            // propertyName is evaluated as an XPath relative to the root element, and a missing
            // node yields an empty string.
            XmlNode n = xNode.SelectSingleNode(propertyName);

            if (n != null)
                str = n.InnerText;
            return str;
        }
        /// <summary>
        /// xml转成ToDateTime(DateTime)
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="propertyName">属性名</param>
        /// <returns></returns>
        public static DateTime GetPropertyValueDt(string xml, string propertyName)
        {
            string str = GetPropertyValueStr(xml, propertyName);
            DateTime TimeTemp = new DateTime(1900, 1, 1);
            // On failure TryParse resets TimeTemp to DateTime.MinValue, so that value, not the one
            // assigned above, is returned after logging.
            if (!DateTime.TryParse(str, out TimeTemp))
            {
                WriteException.PrintLog(Language.Language.GetTextByCode("2007") + str + "ToDateTime");
            }
            return TimeTemp;
        }

        /// <summary>
        /// xml转成ToInt(int)
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="propertyName">属性名</param>
        /// <returns></returns>
        public static int GetPropertyValueInt(string xml, string propertyName)
        {
            string str = GetPropertyValueStr(xml, propertyName);
            int val = 0;
            // A missing or unparsable value returns 0 after logging; for example, "12a" is logged
            // and yields 0.
            if (!int.TryParse(str, out val))
            {
                WriteException.PrintLog(Language.Language.GetTextByCode("2007") + str + "ToInt");
            }
            return val;
        }
        /// <summary>
        /// xml转成ToDecimal(decimal)
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="propertyName">属性名</param>
        /// <returns></returns>
        public static decimal GetPropertyValueDec(string xml, string propertyName)
        {
            string str = GetPropertyValueStr(xml, propertyName);
            decimal val = 0;
            // This TryParse overload uses the current culture, so the decimal separator follows
            // the machine's settings.
            if (!decimal.TryParse(str, out val))
            {
                WriteException.PrintLog(Language.Language.GetTextByCode("2007") + str + "ToDecimal");
            }
            return val;
        }
    }
}
