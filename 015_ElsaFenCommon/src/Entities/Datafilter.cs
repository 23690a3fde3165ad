/*
 * Pairs a description and a range string with a list of Role objects, for persistence under
 * BasicInfo. The list field and its property have different names, and the list is null until
 * assigned.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using System.Collections;

namespace ElsaFen.Common.Entities
{
    [Serializable]
    public class Datafilter : BasicInfo
    {
        #region 字段

        string _datafilter_desc;
        string _data_ranger;
        
        IList<Role> _dataFilterList;
        #endregion 字段

        #region Properties

        public virtual string datafilter_desc
        {
            get { return _datafilter_desc; }
            set { _datafilter_desc = value; }
        }

        public virtual string data_ranger
        {
            get { return _data_ranger; }
            set { _data_ranger = value; }
        }

        public virtual IList<Role> role_datafilterList
        {
            get { return _dataFilterList; }
            set { _dataFilterList = value; }
        }
        #endregion Properties

    }

}
