/*
 * Serializable record of one column's name, displayed caption and width, each kept through plain
 * get/set properties.
 */
using System;
using System.Windows.Forms;

namespace Framework.Global.Enviroment
{
    /// <summary>
    /// Selected columns information.
    /// </summary>
    [Serializable]
    public class SelectedColumnInfo
    {
        private string _columnName;

        public string ColumnName
        {
            get { return _columnName; }
            set { _columnName = value; }
        }

        private string caption;

        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        /// <summary>
        /// The width is kept as a string, so a caller must parse it before using it as a number.
        /// </summary>
        private string _columnWidth;

        public string ColumnWidth
        {
            get { return _columnWidth; }
            set { _columnWidth = value; }
        }
    }
}
