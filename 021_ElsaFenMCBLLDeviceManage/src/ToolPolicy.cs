/*
 * Corrects a recognised plate string in place. A wildcard table from the current system settings
 * can replace the plate outright; failing that, it may be swapped for a close entry in the
 * month-car list, matched through Toolfun.CompareCarNO at a configured accuracy. CompareSendCarNO
 * calls AccRec first and turns to list matching only when AccRec leaves the plate unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.BLL.DeviceManage
{
    public class ToolPolicy
    {
        /// <summary>
        /// Returns true on every path, so callers learn the outcome only from the ref argument. A
        /// MonthAccury below 1 means the system recognition accuracy is used, and an accuracy of 99
        /// leaves the plate as read.
        /// </summary>
        public bool CompareSendCarNO(ref string CarNO, int MonthAccury = -1)
        {
            string rsnec = AccRec(CarNO);
            if (rsnec != CarNO)
            {
                CarNO = rsnec;
                return true;
            }
            else
            {
                int m_MonthAccury = MonthAccury;
                if (MonthAccury < 1)
                {
                    m_MonthAccury = EnvironmentInfo.CurrentSystemInfo.Recognition_Accuracy;
                }

                if (m_MonthAccury == 99)
                    return true;
                string sCarNo = CarNO;
               
                    try
                    {
                        // A list entry that contains the read plate ends the search with the plate
                        // unchanged; an exception from this lookup is swallowed and the fuzzy pass
                        // still runs.
                        int  fai=EnvironmentInfo.MonthCarList.FindIndex(p => p.Contains(sCarNo));
                        if (fai >= 0)
                        {
                            return true;
                        }

                         
                    }
                    catch (Exception)
                    {
                       
                    }
   
                List<string> sourceCarNo = new List<string>();
                for (int i = 0; i < EnvironmentInfo.MonthCarList.Count; i++)
                {
                    if (Toolfun.CompareCarNO(CarNO, EnvironmentInfo.MonthCarList[i], m_MonthAccury))
                    {
                        sourceCarNo.Add(EnvironmentInfo.MonthCarList[i]);
                    }
                }
                bool isfun = false;
                if (sourceCarNo.Count > 0)
                {
                    for (int i = 0; i < sourceCarNo.Count; i++)
                    {
                        if (CarNO.Length > 2 && sourceCarNo[i].Length > 2)
                        {
                            // Tie-break by tail: read plate ABC123 ends in 123 and candidate
                            // ABD123 ends in 23, which 123 contains, so that candidate is taken;
                            // the first such candidate wins.
                            if (CarNO.Substring(CarNO.Length - 3, 3).Contains(sourceCarNo[i].Substring(sourceCarNo[i].Length - 2, 2)))
                            {
                                CarNO = sourceCarNo[i];  //将包含车牌赋给识别车牌
                                isfun = true;
                                break;
                            }
                        }
                    }
                }

                if (sourceCarNo.Count == 1 && !isfun)          //相似只有1个时,以相似车牌为准
                {
                    CarNO = sourceCarNo[0];
                }


                return true;
            }

        }

        private string AccRec(string CarNO)
        {
            foreach (ParkWuSun wu in EnvironmentInfo.CurrentSystemInfo.LstWuSun)
            {
                char[] carr = CarNO.ToCharArray();
                char[] carrno = wu.mCarno.ToCharArray();
                int fn = 0;
                // A pattern applies only to a plate of equal length. '_' matches any character, so
                // A_C matches both ABC and AXC, and the rCarno of the first matching pattern is
                // returned.
                if (carrno.Length != carr.Length)
                {
                    continue;
                }
                for (int i = 0; i < carr.Length; i++)
                {
                    if (carrno[i] != '_')
                    {
                        if (carrno[i] != carr[i])
                        {
                            break;
                        }

                    }
                    fn++;
                }
                if (fn == carr.Length)
                    return wu.rCarno;

            }
            return CarNO;
        }
    }

   
}
