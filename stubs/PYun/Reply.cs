// Stand-in for the PYun cloud-parking API payloads: a parking bill (amounts in cents, times in
// seconds) and a parking detail (entry time and gate), as the lane processing fills them.
using System;

namespace PYun.API.Reply
{
    public class ParkingBilling
    {
        public string Plate { get; set; }
        public string ParkingSerial { get; set; }
        public string ParkingOrder { get; set; }
        public DateTime EnterTime { get; set; }
        public int ParkingTime { get; set; }
        public int EnterFreeTime { get; set; }
        public int BufferTime { get; set; }
        public uint TotalValue { get; set; }
        public uint PayValue { get; set; }
        public uint FreeValue { get; set; }
        public uint PaidValue { get; set; }
    }

    public class ParkingDetail
    {
        public DateTime EnterTime { get; set; }
        public string EnterGate { get; set; }
    }
}
