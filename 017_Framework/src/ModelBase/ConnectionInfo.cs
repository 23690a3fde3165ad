/*
 * Mutable holder for database connection parameters, with defaults that point at a local Postgres
 * database. Callers overwrite the properties before the values are used.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;


namespace Framework.ModelBase
{
	/// <summary>
	/// 连接字符串动态参数类
	/// </summary>
	public class ConnectionInfo
	{
		/// <summary>
		/// The defaults are a local host, a database and user both named postgres, and Postgres as
		/// the server type. The HTTP server and the middle-database path start empty.
		/// </summary>
		private string serverName = "127.0.0.1";
		private string serverNameHttp = "";
		private string dbName = "postgres";
		private string userid = "postgres";
		private string pwd = "<db-password>";
		private string dwPath = "";
		/// <summary>
		/// False until a caller marks the servers as the same.
		/// </summary>
		private bool isTheSame = false;
		private ServerType sqlServerType = ServerType.Postgres;

		public ConnectionInfo()
		{
		}

		/// <summary>
		/// Defaults to ServerType.Postgres, which matches the default database and user names.
		/// </summary>
		public ServerType SqlServerType
		{
			get { return sqlServerType; }
			set { sqlServerType = value; }
		}
		/// <summary>
		/// 是否是同一服务器
		/// </summary>
		public bool IsTheSame
		{
			get { return isTheSame; }
			set { isTheSame = value; }
		}
		/// <summary>
		/// 中间数据库配置路径
		/// </summary>
		public string DWPath
		{
			get { return dwPath; }
			set { dwPath = value; }
		}
		/// <summary>
		/// 服务器名称
		/// </summary>
		public string DataSource
		{
			get { return serverName; }
			set { serverName = value; }
		}
		/// <summary>
		/// HTTP服务器
		/// </summary>
		public string DataSourceHttp
		{
			get { return serverNameHttp; }
			set { serverNameHttp = value; }
		}
		/// <summary>
		/// 数据库名称
		/// </summary>
		public string InitialCatalog
		{
			get { return dbName; }
			set { dbName = value; }
		}
		/// <summary>
		/// 数据库链接用户名
		/// </summary>
		public string UserID
		{
			get { return userid; }
			set { userid = value; }
		}
		/// <summary>
		/// 数据库密码
		/// </summary>
		public string PWD
		{
			get { return pwd; }
			set { pwd = value; }
		}
	}

}
