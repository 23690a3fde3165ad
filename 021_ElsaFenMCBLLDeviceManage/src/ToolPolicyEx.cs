/*
 * CompareSendCarNO returns true without changing the plate; CompareCarNO is a private
 * position-by-position plate comparison.
 */
using System;
using System.Collections.Generic;

namespace ElsaFen.MC.BLL.DeviceManage
{
    public class ToolPolicyEx
    {
        public bool CompareSendCarNO(ref string CarNO)
        {

            return true;

        }

        /// <summary>
        /// Plates of different length never match, and equal strings match at once. Otherwise equal
        /// positions are counted, reaching digit gives true, and a fifth mismatch stops the scan:
        /// with digit 5, ABCDEFG against ABCDXYZ gets 4 matches and returns false.
        /// </summary>
        private bool CompareCarNO(string CarNOSour, string CarNODeci, int digit)
        {
            if (CarNOSour.Length != CarNODeci.Length)
            {
                return false;
            }

            bool result = false;
            if (CarNOSour == CarNODeci)
                return true;
            int eq = 0;
            int nblid = 0;
            for (int i = 0; i < CarNOSour.Length; i++)
            {
                if (CarNOSour[i] == CarNODeci[i])
                {
                    eq++;
                    if (eq >= digit)
                    {
                        result = true;
                        break;
                    }
                }
                else
                {
                    nblid++;
                    if (nblid > 4)
                    {
                        break;
                    }
                }
            }

            return result;

        }

        string LastSendCarNO = "";
        Queue<String> queueCarNO = new Queue<string>();





    }
}
