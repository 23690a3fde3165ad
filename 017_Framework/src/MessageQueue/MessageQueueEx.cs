/*
 * Wraps one local private MSMQ queue for sending and receiving objects in binary form. The
 * constructor reads the receive wait from the INI file, then opens the named queue or creates it.
 * Send puts each message in its own transaction, under a lock that every instance shares. Receive
 * blocks until a message arrives and returns null on timeout or error, logging errors other than
 * timeouts only now and then. Check reports whether the Record queue can be opened or created.
 */
using System;
using System.Messaging;
using Framework.Utility;

namespace Framework.MessageQueue
{
	public class MessageQueueEx
	{
		/// <summary>
		/// Hours part of the receive timeout. The constructor sets it once, and it stays 0 if the
		/// INI value is not an integer.
		/// </summary>
		private int watiHour = 0;

		
		/// <summary>
		/// 用于对象锁定与访问消息队列
		/// </summary>
		private static object objectLock = new object();
		
		/// <summary>
		/// 与之关联的消息队列
		/// </summary>
		private System.Messaging.MessageQueue queue = null;

		/// <summary>
		/// 计数器
		/// </summary>
		private int cnt = 0;
		/// <summary>
		/// 实例化消息队列
		/// </summary>
		/// <param name="Name"></param>
		public MessageQueueEx(string Name)
		{
			INI ini = new INI();
			string v = ini.Read("Options", "QueueWatiHours");
			if (v.Trim().Length == 0)
			{
				// A blank setting falls back to 2 hours.
				v = "2";
			}
			int.TryParse(v,out watiHour);
			queue = create(Name);
		}
		/// <summary>
		/// 检测某路径的消息队列是否存在
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		private static bool exist(string path)
		{
			return System.Messaging.MessageQueue.Exists(path);
		}
		/// <summary>
		/// 创建一个消息队列
		/// </summary>
		/// <param name="Name"></param>
		/// <returns></returns>
		private static System.Messaging.MessageQueue create(string Name)
		{
			// Only local private queues are handled. A new queue is created transactional and
			// given full control for Everyone; an existing queue is opened as it is.
			string queuePath = ".\\Private$\\" + Name;
			System.Messaging.MessageQueue q = null;
			try
			{
				if (!exist(queuePath))
				{
					q = System.Messaging.MessageQueue.Create(queuePath, true);
					q.SetPermissions("Everyone", System.Messaging.MessageQueueAccessRights.FullControl); //设置消息队列的访问权限
				}
				else
				{
					q = new System.Messaging.MessageQueue(queuePath);
				}
				// Senders and receivers must both use the binary formatter to read each other's
				// bodies. Any failure is logged and gives null.
				q.Formatter =new BinaryMessageFormatter();
				return q;
			}
			catch (Exception ex)
			{
				WriteException.PrintLog(ex.ToString());
				return null;
			}
		}
		/// <summary>
		/// 删除一个路径下的消息队列
		/// </summary>
		/// <param name="Path"></param>
		public void Delete(string Path)
		{
			System.Messaging.MessageQueue.Delete(Path);
		}
		/// <summary>
		/// 发送一个对象
		/// </summary>
		/// <param name="Data"></param>
		/// <returns></returns>
		public bool Send(object Data)
		{
			// The lock is static, so sends from all instances run one at a time. A failed send
			// aborts its transaction and returns false.
			lock (objectLock)
			{
				System.Messaging.MessageQueueTransaction trans = new System.Messaging.MessageQueueTransaction();
				trans.Begin();
				try
				{
					queue.Send(Data, trans);
					trans.Commit();
					return true;
				}
				catch (Exception ex)
				{
					WriteException.PrintLog(ex.ToString());
					trans.Abort();
					return false;
				}
			}
		}
		/// <summary>
		/// 阻塞 直到接收一个消息
		/// </summary>
		/// <returns></returns>
		public object Receive()
		{
			try
			{
				// Waits watiHour hours plus 2 seconds. The default 2 gives 2:00:02, and 0 gives
				// just 2 seconds.
				Message msg = queue.Receive(new TimeSpan(watiHour,0,2));
				return msg.Body;
			}
			catch (MessageQueueException ex)
			{
				if(ex!=null&&ex.Message!=null)
				{
					// Timeouts, whose message holds the timeout wording, are never logged. Other
					// queue errors are logged only when cnt exceeds 30, that is on the 32nd error
					// and then every 31st; cnt is per instance.
					if(GetEx(ex).Message.IndexOf("超时时间")==-1)
					{
						if (cnt > 30)
						{
							cnt = 0;
							WriteException.PrintLog(queue.Path + ex.Message);
						}
						cnt ++;
					}
				}
				else
				{
					WriteException.PrintLog(queue.Path);
				}
				return null;
			}
			catch (Exception ex)
			{
				WriteException.PrintLog(queue.Path + ex.ToString());
				return null;
			}
		}
		
		private static MessageQueueException GetEx(MessageQueueException ex)
		{
			// Returns its argument unchanged.
			return ex;
		}
		
		/// <summary>
		/// 检测队列是否存在
		/// </summary>
		/// <returns></returns>
		public static bool Check()
		{
			try
			{
				// The inner catch takes every exception, so the outer catch only sees one thrown
				// while logging.
				try
				{
					System.Messaging.MessageQueue q = create("Record");
					if (q == null)
					{
						return false;
					}
					q.Dispose();
					return true;
				}
				catch (Exception ex)
				{
					WriteException.PrintLog(ex.ToString());
					return false;
				}
			}
			catch(Exception ex)
			{
				WriteException.PrintLog(@"access.\Private$\Record"+ex);
				return false;
			}
		}
	}
}
