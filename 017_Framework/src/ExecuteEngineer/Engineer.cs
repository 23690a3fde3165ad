/*
 * Runs registered callbacks on a BackgroundWorker thread, each no more often than its own delay in
 * seconds. Add gives each ExecuteParam an ID and puts it in a shared list, and the worker loop
 * reads that list under a lock on the list itself. ShowData sends an ID and an object through
 * ReportProgress, and bgw_ProgressChanged uses the ID to find the entry whose OnShowResult gets
 * the result. Start must be called before any handler runs, and Stop only clears the flag that the
 * loop checks.
 */
namespace Framework.ExecuteEngineer
{
    using Framework.Delegate;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Threading;
    public class ExecuteParam
    {
        public int ID = 0;
        public BindModelHandler<ExecuteParam> OnHandler;
        public BindModelHandler<ProgressChangedEventArgs> OnShowResult;
        /// <summary>
        /// Minimum number of seconds between two OnHandler calls for this entry.
        /// </summary>
        public int Delay = 0;
        public DateTime LastExecuteDateTime = DateTime.Now;
    }
    public class Engineer
    {
        private List<ExecuteParam> m_list = new List<ExecuteParam>();
        private BackgroundWorker bgw = new BackgroundWorker();
        private bool m_running = false;
        private int m_key = 0;
        /// <summary>
        /// Progress reporting must be turned on here, or ShowData's ReportProgress call fails.
        /// </summary>
        public Engineer()
        {
            bgw.WorkerReportsProgress = true;
            bgw.DoWork += new DoWorkEventHandler(bgw_DoWork);
            bgw.ProgressChanged += new ProgressChangedEventHandler(bgw_ProgressChanged);
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="Param"></param>
        public int Add(ExecuteParam Param)
        {
            ExecuteParam ep;
            ep = Param;
            // IDs come from a counter, so the first entry gets 0, the next 1, and so on. These IDs
            // are also the keys that ShowData passes through as the progress value.
            ep.ID = m_key++;
            // Sets the last run to one day back, so any entry with a Delay under 86400 seconds is
            // due on the first scan.
            Param.LastExecuteDateTime = DateTime.Now.AddDays(-1);
            lock (m_list)
            {
                m_list.Add(Param);
            }
            return ep.ID;
        }
        /// <summary>
        /// 刪除
        /// </summary>
        /// <param name="Param"></param>
        /// <returns></returns>
        public int Remove(ExecuteParam Param)
        {
            int res = 0;
            lock (m_list)
            {
                foreach (ExecuteParam ep in m_list)
                {
                    if (ep.ID == Param.ID)
                    {
                        // The loop breaks right after Remove, so the list is never enumerated
                        // again after it changes.
                        m_list.Remove(ep);
                        res = 1;
                        break;
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// 启动
        /// </summary>
        public void Start()
        {
            m_running = true;
            if(!bgw.IsBusy)
            bgw.RunWorkerAsync();
        }
        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            m_running = false;
        }
        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void bgw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ExecuteParam ep = null;
            bool found = false;
            lock (m_list)
            {
                foreach (ExecuteParam p in m_list)
                {
                    if (p.ID == e.ProgressPercentage)
                    {
                        ep = p;
                        found = true;
                        break;
                    }
                }
            }
            // An ID that is not in the list, for example after Remove, is ignored.
            if (found)
            {
                ep.OnShowResult(e);
            }
        }
        /// <summary>
        /// 執行主程式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            bool findIt = false;
            ExecuteParam ep = null;
            while (m_running)
            {
                try
                {
                    findIt = false;
                    lock (m_list)
                    {
                        for (int i = 0; i < m_list.Count; i++)
                        {
                            if (Math.Abs(m_list[i].LastExecuteDateTime.Subtract(DateTime.Now).TotalSeconds) >= m_list[i].Delay
                                && (!findIt || m_list[i].LastExecuteDateTime < ep.LastExecuteDateTime))
                            {
                                ep = m_list[i];
                                findIt = true;
                            }
                        }
                    }
                    if (findIt)
                    {
                        

                        // The handler runs outside the lock, so Add and Remove are not blocked
                        // while it works.
                        ep.OnHandler(ep);

                        // The timestamp is set after the handler returns, so Delay counts from
                        // when a run ends.
                        ep.LastExecuteDateTime = DateTime.Now;

                    }
                }
                catch (Exception xe)
                {
                    throw xe;
                }
                Thread.Sleep(500);
            }

        }
        /// <summary>
        /// 顯示
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="o"></param>
        public void ShowData(int ID, object o)
        {
            // The ID goes in the progress-percentage slot, and bgw_ProgressChanged matches it back
            // to an entry.
            bgw.ReportProgress(ID, o);
        }
    }

}
