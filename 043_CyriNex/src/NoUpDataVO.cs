/*
 * Serializable record of one queued upload: id, attempt count, pending flag, target function and
 * payload.
 */
using System;

namespace CyriNex
{
    [Serializable]
    public class NoUpDataVO
    {
        public int id = 0;

        public int upNumCur = 0;

        public bool isSend = true;

        public string sendData;

        public string function = "";
    }
}
