/*
 * Queues, reads and saves the records that hold black/white list entries waiting to be sent to
 * gate devices, through a data-access object from FactoryTC. insertDownload builds one record per
 * gate device found under each workstation's channels. GetByDeviceID returns a device's records
 * whose return_value is still 0. Update stores a record, creating it when no stored record with
 * that id exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Framework.IDALBase;
using Framework.Global.Enviroment;
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.MC.BLL.DeviceMonitor
{
    public class DownLoadBLL
    {
        /// <summary>
        /// One data-access instance, shared by every method of this object.
        /// </summary>
        private IDownLoad tempDal = FactoryTC.CreateDownLoad();

        /// <summary>
        /// Walks workstations, then their channels, then each channel's devices, and builds a
        /// record only for Gate devices. The record's content is tab-separated key=value pairs
        /// taken from Info's id, start and end times, and car number, with state 1 and carType 1.
        /// The type argument becomes command_type.
        /// </summary>
        private void insertDownload(ParkBlackSheet Info, enumOperationType type)
        {
            DownLoad download;
            string content;
            foreach (park_workStation workStationInfo in EnvironmentInfo.ListWorkStationInfo)
            {
                foreach (park_channel parkChannel in workStationInfo.list_park_channel)//通道
                { 
                    foreach(park_device parkDevice in parkChannel.listParkDevice)//设备
                    {
                        if (parkDevice.enumDevice_type == enumDeviceType.Gate)
                        {
                            
                            download = new DownLoad();
                            download.app_name = "BlackWhite";//名单
                            download.command_type =(int)type;
                            download.commit_time = Framework.Utility.ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
                            download.device_id =parkDevice.id;
                            download.sn="";
                            //下面1 白名单，2黑名单
                            content=string.Format("id={10}\tuserId={0}\tstate={1}\tstratTime={2}\tendTime={3}\tcarNumber={4}\tcardNumber={5}\tcarType={6}\tentranceArea={7}\tparkingLot={8}\tcarArea={9}",0,1,Info.StartTime,Info.EndTime,Info.CarNO,"",1/*1白2黑*/,0,"","",Info.id);
                            download.content = content;
                            tempDal.Update(download); //默认插入白
                        }
                    }
                }
            }
        }

        public List<DownLoad> GetByDeviceID(int DeviceID)
        {
            // return_value=0 selects records not yet confirmed; DownloadCards sets it to 1 after a
            // device accepts one. DeviceID is an int, so it is formatted straight into the query.
            string strWhere = string.Format(" from DownLoad e where e.return_value=0  and device_id={0} ", DeviceID);
            return tempDal.GetEntities(strWhere, null).ToList<DownLoad>();
        }

        public ErrorCode Update(DownLoad info)
        {
            try
            {
                DownLoad entity = tempDal.GetEntity(info.id);
                // A null lookup result and an entity with id 0 both count as absent, so the record
                // is created. Any exception, including one from the lookup, maps to DB_ERROR.
                if (entity == null || entity.id == 0)
                {
                    return tempDal.Create(info) != null ? ErrorCode.OK : ErrorCode.DB_ERROR;
                }
                else
                {
                    return tempDal.Update(info) ? ErrorCode.OK : ErrorCode.DB_ERROR;
                }
            }
            catch
            {
                return ErrorCode.DB_ERROR;
            }
        }
     
    }
}
