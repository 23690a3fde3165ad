/*
 * Holds an account with username, user_pwd, email and remark, plus lists of Role and Template
 * entries that stay null until assigned.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 用户
    /// </summary>
    [Serializable]
    public class User : BasicInfo
    {
        public virtual string username { get; set; }
        public virtual string user_pwd { get; set; }
        public virtual string user_email { get; set; }
        public virtual string remark { get; set; }
        public virtual IList<Role> roleList { get; set; }
        public virtual IList<Template> templateList { get; set; }
    }
}
