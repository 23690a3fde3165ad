/*
 * Two text/value pair holders whose ToString returns Text, so anything that shows items by their
 * string form displays Text while Value carries the paired data; one holds any object as its
 * value, the other a string.
 */
namespace Framework.Global.Enviroment
{
    public class ComboxDataExtension
    {
        private string m_Text;
        private object m_Value;

        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }
        public object Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// Returns null while Text has never been set.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }



    public class ComboxData
    {
        private string m_Text;
        /// <summary>
        /// Kept as a string here, unlike the object Value of ComboxDataExtension.
        /// </summary>
        private string m_Value;

        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }
        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
