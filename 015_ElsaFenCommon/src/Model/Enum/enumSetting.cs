namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// Numbering starts at 5, so 0 to 4 match no setting; DBVersion is 21 here and in
	/// enumSettingKeyType.
	/// </summary>
	public enum enumSetting
	{
		ArchiveServiceTime = 5,//归档服务时间
		MonthCheckOpteration = 6,//月票检查周期
		ReportDatabaseConnection = 7,//报表数据库连接串
		ArchiveDatabaseConnection = 8,//归档数据库连接串
		DWConnectionString = 9,//数据仓库数据库连接串
		DWPath = 10,//数据仓库备份路径
		ArcServerTheSameAsAppServer = 11,//归档数据库与实时库是否同一数据库
		RptServerTheSameAsAppServer = 12,//报表数据库与实时库是否同一数据库
		ArchiveType = 13,//归档类型
		ArchiveTime = 14,//归档开始时间
		ArchiveMinutes = 15,//归档时长
		ArchiveEventLog = 16,//归档事件日志
		DataBaseBackUpPath = 17,//数据库备份
		AnalyseLoadOK = 18,//分析载入成功
		AutoBackUpFlag = 19,//自动备份标记
		Version = 20,//版本号
		DBVersion = 21//数据库版本号
	}
}
