/*
 * Starts and stops the shared DataArchive instance from GetInstance(), so system load and quit
 * drive its lifetime.
 */
using ElsaFen.MC.BLL.DataManage;

namespace ElsaFen.MC.Controlor.Main
{
    public class main
    {
        //加载系统
        public void Load()
        {
            DataArchive.GetInstance().Start();
        }

        //系统退出
        public void Quit()
        {
            DataArchive.GetInstance().Stop();
        }
    }
}
