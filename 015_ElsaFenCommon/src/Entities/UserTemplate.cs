/*
 * Serializable entity for one stored template belonging to a User: integer valid_type and bio_type
 * codes, a version string, a creation time, two template numbers and the template content as a
 * string. Nothing here interprets the codes or the content. create_time starts at
 * DateTime.MinValue, and every reference starts null until set.
 */
#region

using System;
using Framework.ModelBase;

#endregion

namespace ElsaFen.Common.Entities
{
    [Serializable]
    public class UserTemplate : BasicInfo
    {
        private int val;

        public virtual int valid_type
        {
            get { return val; }
            set { val = value; }
        }

        private int bio;

        public virtual int bio_type
        {
            get { return bio; }
            set { bio = value; }
        }

        private string version1;

        public virtual string version
        {
            get { return version1; }
            set { version1 = value; }
        }

        private DateTime created;

        public virtual DateTime create_time
        {
            get { return created; }
            set { created = value; }
        }

        private User user;

        public virtual User UserInfo
        {
            get { return user; }
            set { user = value; }
        }

        /// <summary>
        /// template_no_index and template_no are separate ints; no relation between them is
        /// enforced here.
        /// </summary>
        private int tnindex;

        public virtual int template_no_index
        {
            get { return tnindex; }
            set { tnindex = value; }
        }

        private int tno;

        public virtual int template_no
        {
            get { return tno; }
            set { tno = value; }
	    }

        private string temp;

        public virtual string template
        {
            get { return temp; }
            set { temp = value; }
        }
    }
}
