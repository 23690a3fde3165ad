using System;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.MC.IBIZ
{
    /// <summary>
    /// 服务工作接口
    /// </summary>
    public interface IServicePlugin
    {
        /// <summary>
        /// 当前服务类型 
        /// </summary>  
        enumServicePluginType CurrentServiceType { get; }

        /// <summary>
        /// 当前状态
        /// </summary> 
        enumPluginState CurrentState { get; }
        /// <summary>
        /// 启动
        /// </summary>
        bool StartService();
        /// <summary>
        /// 停止
        /// </summary>
        bool StopService();
        /// <summary>
        /// 恢复
        /// </summary>
        bool ResumeService();
        /// <summary>
        /// 挂起
        /// </summary>
        bool PauseService();

        /// <summary>
        /// 执行
        /// </summary>
        CResponse Execute(params object[] objParameters);



        /// <summary>  
        /// Syncronization callback which
        /// returns a response message to
        /// the inter-app controller.
        /// </summary>  
        event Action<object> CallBack;

    }
}
