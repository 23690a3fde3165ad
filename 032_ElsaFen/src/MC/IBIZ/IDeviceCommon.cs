using System;
using System.Collections.Generic;
using Framework.IBIZBase;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
namespace ElsaFen.MC.IBIZ
{
    /// <summary>
    /// Device data operations; every call targets the device described by the park_device argument
    /// and reports its outcome in a CResponse.
    /// </summary>
    public interface IDeviceCommon : IBizBase
    {
        /// <summary>
        /// 获取白名单
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        /// <param name="type">获取白名单类型 临时为1 月租为2</param>
        /// <returns></returns>
        CResponse GetCard(park_device DeviceInfo, int type);

        /// <summary>
        /// 添加白名单
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        /// <param name="CardInfo">卡信息</param>
        /// <returns></returns>
        CResponse AddCard(park_device DeviceInfo, List<AddCardModel> CardInfo);

        /// <summary>
        /// 清空白名单
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        /// <param name="type">1 临时车白名单 2 月租车白名单</param>
        /// <returns></returns>
        CResponse ClearCard(park_device DeviceInfo, int type);

        /// <summary>
        /// 车队
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        /// <param name="type">1为获取车队2为添加车队3为是否车队下识别4为清空</param>
        /// <returns></returns>
        CResponse Motorcade(park_device DeviceInfo, int type);

        /// <summary>
        /// 设置设备属性
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        /// <param name="info">设备属性包</param>
        /// <returns></returns>
        CResponse SetDeviceAttribute(park_device DeviceInfo, DeviceAttributesInfo info);

        /// <summary>
        /// 获取设置属性
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        /// <returns></returns>
        CResponse GetDeviceAttribute(park_device DeviceInfo);

        /// <summary>
        /// 设置收费标准
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        /// <param name="info">收费标准包</param>
        /// <returns></returns>
        CResponse SetChargingStandard(park_device DeviceInfo, ParkTempChargingStandard info);

        /// <summary>
        /// 获取收费标准
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        /// <returns></returns>
        CResponse GetChargingStandard(park_device DeviceInfo);

        /// <summary>
        /// 设置时间
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        /// <param name="DateTimeWeek">时间及周</param>
        /// <returns></returns>
        CResponse SetTime(park_device DeviceInfo, DateTime DateTimeWeek);

        /// <summary>
        /// 设备记录初始化
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        /// <param name="resetType">0初始化进出表1初始化进表2初始化出表333删除卡片信息并初始化所有进出记录表</param>
        /// <returns></returns>
        CResponse Init(park_device DeviceInfo, int resetType);

        /// <summary>
        /// 获取设备记录count
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        /// <param name="tbType">tbType=1读取进车记录查询表否则读取出车记录表</param>
        /// <returns></returns>
        CResponse GetRecordCount(park_device DeviceInfo, bool tbType);

        /// <summary>
        /// 获取设备记录
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        /// <param name="tbType">tbType=1读取进车记录查询表否则读取出车记录表</param>
        /// <param name="indexData">起始数据量</param>
        /// <param name="GetCount">数量</param>
        /// <returns></returns>
        CResponse GetRecord(park_device DeviceInfo, bool tbType, int indexData, int GetCount);



        /// <summary>
        /// 获取设备记录
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        /// <param name="tbType">tbType=1读取进车记录查询表否则读取出车记录表</param>
        /// <param name="indexData">起始数据量</param>
        /// <param name="GetCount">数量</param>
        /// <returns></returns>
        CResponse GetRecordEx(park_device DeviceInfo, bool tbType, int indexData, int GetCount);

        /// <summary>
        /// 获取固件版本号
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        /// <returns></returns>
        CResponse GetVer(park_device DeviceInfo);
    }
}
