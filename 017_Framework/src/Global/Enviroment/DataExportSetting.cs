using System;
using System.Collections.Generic;

namespace Framework.Global.Enviroment
{
    /// <summary>
    /// Serializable, so field names are part of the saved layout; renaming them breaks settings
    /// saved earlier.
    /// </summary>
    [Serializable]
    public class ExportField
    {
        //index of "Fields" in Resource for 11 fileds; index of DBHeaderName for other fields
        public int fieldIndex { get; set; }   

        //index of "Fields" in Resource for 11 fields; -1 for other fields
        public int fieldCharIndex { get; set; }

        //the index of "DateTimeFormatIndex"; -1 if no setting
        public int datetimeFormatIndex { get; set; }  

        //according to "Language", its value is the caption of the "Fields"
        public string caption { get; set; }

		//field name of database table,aliasname or custome name;
        //eg: pin, employee.lastname, lastname+firstname,
		//		employee.deptcode as depcode,getdept(employee.deptcode) as deptname
        public string fieldname { get; set; }

        public string format { get; set; }

        public string inSymbol { get; set; }

        public string outSymbol { get; set; }
    }
    [Serializable]
    public class ExportFileSetting
    {

        public string filePath { get; set; }

        public string fileNameFormat { get; set; }

        public int fileExtensionIndex { get; set; }

        public string fileExtension { get; set; }

        /// <summary>
        /// An index into a list of separators, not the separator character itself.
        /// </summary>
        public int filedSeparatorIndex { get; set; }
    }
    [Serializable]
    public class ExportSetting
    {
        public ExportFileSetting exportFile { get; set; }

        public List<ExportField> exportFieldList { get; set; }
    }
}
