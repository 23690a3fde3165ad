/*
 * Holds a name and a list of BasicInfo records as the data source for a complex query; both start
 * non-null (empty string, empty list), though either setter will store null if given it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Framework.ModelBase
{
    /// <summary>
    /// 复杂查询条件基础类
    /// </summary>
    [Serializable]
    [DataContract]
    public class QueryArgs
    {   
        private string name = "";
        private List<BasicInfo> list = new List<BasicInfo>();

        [DataMember]
        public string Name 
        {
            get { return name; }
            set { name = value; }
        }

        [DataMember]
        public List<BasicInfo> DataSource 
        {
            get { return list; }
            set { list = value; }
        }
    }
}
