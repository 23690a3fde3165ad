/*
 * Serializable data-contract result envelope carrying an error code, an error message and an
 * untyped payload.
 */
using System.Runtime.Serialization;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Framework.ModeService
{
	[Serializable, DataContract]
	public class XmlResultInfo 
	{
		//结果编码
		private int m_intErrCode;
		/// <summary>
		/// ErrMsg starts empty rather than null; ErrCode starts at 0 and Data at null.
		/// </summary>
		private string m_strErrMsg = string.Empty;
		private object m_objData;
		public XmlResultInfo()
		{
		}
		[DataMember]
		public int ErrCode
		{
			get { return m_intErrCode; }
			set { m_intErrCode = value; }
		}
		[DataMember]
		public string ErrMsg
		{
			get { return m_strErrMsg; }
			set { m_strErrMsg = value; }
		}
		[DataMember]
		public object Data
		{
			get { return m_objData;}
			set { m_objData = value; }
		}
	}
}
