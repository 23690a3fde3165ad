/*
 * Serializable language entry with an id, display text and code; id starts at -1 and both strings
 * start empty, so a fresh entry is told apart from id 0 and has non-null strings until a setter
 * assigns null.
 */
using System;
using System.Runtime.Serialization;

namespace Framework.ModelBase
{
    [Serializable]
    [DataContract]
    public class LanguageInfo
    {
        private int id = -1;
        private string text = "";
        private string code = "";

        [DataMember]
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember]
        public string Text
        {
            set { text = value; }
            get { return text; }
        }
        [DataMember]
        public string Code
        {
            set { code = value; }
            get { return code; }
        }
    }
}
