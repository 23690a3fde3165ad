/*
 * Sends a device command through a recogniser created for the device named in the request. The
 * device is read from the request parameters, and the method returns early when there is no usable
 * device. For the two voice-play commands, a break-last request goes to the device first.
 */
using System;
using Framework.Utility;
using Framework.DBAccess;
using Framework.ModelBase;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.IBIZ;
using ElsaFen.TC.IBIZ;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;


namespace ElsaFen.MC.BLL.DeviceManage
{
	public class FillPark
    {
        public CResponse Execute(CRequest CRequest, string iamgeTimeStap = "")
        {
            // Params must be an object array whose first element is the device; otherwise the cast
            // throws.
            park_device objDevice = (park_device)((object[])CRequest.Params)[0];
            CResponse objRes = new CResponse();
            // A missing device or id 0 yields an empty response without contacting any device.
            if (objDevice == null || objDevice.id == 0)
            {
                return objRes;
            }

            ElsaFen.MC.IBIZ.IRecognise objBiz = FactoryTC.CreateIRecognise(objDevice);
            if (CRequest.CommandType == ElsaFen.Common.Model.Enum.enumCommandType.VoicePlayOKT || CRequest.CommandType == ElsaFen.Common.Model.Enum.enumCommandType.VoicePlayOKE)
            {
                //音频比较长可以选择先终止上一个语音
                Framework.Utility.WriteException.PrintLog("Sound_SetBreakLastSound:" + objDevice.ip_address);
                CRequest stopreq = new CRequest(ElsaFen.Common.Model.Enum.enumCommandType.VoiceSetBreakLast, new object[] { objDevice, ElsaFen.Common.Model.Enum.enumCommandType.VoiceSetBreakLast });
                objRes = objBiz.Execute(stopreq, iamgeTimeStap);
            }

            // The break-last response is discarded here; the original request always runs with the
            // same image timestamp.
            objRes = objBiz.Execute(CRequest, iamgeTimeStap);
            return objRes;
        }
    }
}
