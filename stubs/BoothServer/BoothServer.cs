// Stand-in for the parking server that the booth client (043) talks to over WebSocket
// (ws://127.0.0.1:7397/?channelId=...). It answers each request type the client sends with a reply of the
// type the client parses, built from the request and from what earlier requests left in its memory
// (cars in the park, records, photos, shifts). Registration is always refused.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace BoothServer
{
    public class BoothServer
    {
        private WebSocketServer server;
        public static Action<string> Log = Console.WriteLine;
        internal static readonly object Sync = new object();

        // The booth's lanes: status 1 is an entrance, 2 an exit; cameras sit on loopback addresses.
        internal static readonly string[][] Channels = { new[] { "1", "Entrance", "1", "127.0.0.11" }, new[] { "2", "Exit", "2", "127.0.0.12" } };
        internal static readonly Dictionary<string, string> Users = new Dictionary<string, string>();
        internal static readonly Dictionary<string, JObject> Shifts = new Dictionary<string, JObject>();
        internal static readonly List<JObject> InPark = new List<JObject>();
        internal static readonly List<JObject> OutRecords = new List<JObject>();
        internal static readonly Dictionary<string, string> Photos = new Dictionary<string, string>();
        internal static int NextId = 1;
        // The operator on duty (the last one logged in): the figures of the booth's shift add up under that name.
        internal static string OnDuty = "";

        public BoothServer(IEnumerable<KeyValuePair<string, string>> users)
        {
            foreach (KeyValuePair<string, string> user in users)
            {
                Users[user.Key] = user.Value;
            }
        }

        public void Start(int port)
        {
            server = new WebSocketServer(IPAddress.Loopback, port, false);
            server.AddWebSocketService<Booth>("/");
            server.Start();
            Log("booth server listening on ws://127.0.0.1:" + port + "/");
        }

        public void Stop()
        {
            server.Stop();
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 7397;
            // Operators: name=password pairs after the port (default one operator, admin=admin).
            var users = args.Skip(1).Select(a => a.Split('=')).Where(p => p.Length == 2).Select(p => new KeyValuePair<string, string>(p[0], p[1])).ToList();
            if (users.Count == 0) users.Add(new KeyValuePair<string, string>("admin", "admin"));
            new BoothServer(users).Start(port);
            new System.Threading.ManualResetEvent(false).WaitOne();
        }
    }

    /// <summary>One booth connection: every message is a request envelope {funcId, msgId, data}.</summary>
    public class Booth : WebSocketBehavior
    {
        protected override void OnOpen()
        {
            BoothServer.Log("booth connected: " + Context.RequestUri);
        }

        protected override void OnError(ErrorEventArgs e)
        {
            BoothServer.Log("error: " + e.Message + " " + e.Exception);
        }

        protected override void OnMessage(MessageEventArgs e)
        {
            JObject req = JObject.Parse(e.Data);
            string funcId = (string)req["funcId"];
            JObject data = req["data"] as JObject ?? new JObject();
            BoothServer.Log("<- " + funcId + " " + req["msgId"] + " " + Short(req["data"]));
            lock (BoothServer.Sync)
            {
                foreach (JObject reply in Answer(funcId, data))
                {
                    reply["ver"] = "1.0";
                    reply["funcId"] = reply["funcId"] ?? funcId;
                    reply["msgId"] = req["msgId"];
                    Send(reply.ToString(Formatting.None));
                    BoothServer.Log("-> " + reply["funcId"] + " ret=" + reply["ret"] + " " + Short(reply["data"]));
                }
            }
        }

        private static string Short(JToken token)
        {
            string text = token == null ? "" : token.ToString(Formatting.None);
            return text.Length > 300 ? text.Substring(0, 300) + "..." : text;
        }

        private static JObject Reply(string ret, JToken data)
        {
            return new JObject { ["ret"] = ret, ["data"] = data };
        }

        private static long Now()
        {
            return DateTimeOffset.Now.ToUnixTimeMilliseconds();
        }

        private static string[] Channel(string channelId)
        {
            return BoothServer.Channels.FirstOrDefault(c => c[0] == channelId) ?? BoothServer.Channels[0];
        }

        // Temporary car: 5 for each started hour, at most 50 a day; a stay that free minutes cover costs nothing.
        private static double Fee(long inTime, long outTime)
        {
            double minutes = (outTime - inTime) / 60000.0;
            if (minutes <= 0) return 0;
            double days = Math.Floor(minutes / 1440);
            double rest = Math.Min(50, Math.Ceiling((minutes - days * 1440) / 60) * 5);
            return days * 50 + rest;
        }

        // The server opens the lane's gate itself once a car may pass.
        private static JObject OpenDoor(JToken devIp)
        {
            return new JObject { ["funcId"] = "openDoor", ["ret"] = "1", ["data"] = new JObject { ["devIP"] = devIp, ["openContent"] = "" } };
        }

        private static string Duration(long inTime, long outTime)
        {
            TimeSpan span = TimeSpan.FromMilliseconds(outTime - inTime);
            return string.Format("{0}:{1:00}:{2:00}", (int)span.TotalHours, span.Minutes, span.Seconds);
        }

        private static JObject Charge(JObject car, string msgType, long outTime, double freeMinutes)
        {
            // A monthly car (type 2) pays nothing; merchants' discounts apply to every charge.
            long inTime = (long)car["checkinTime"];
            bool monthly = (string)car["carTypeId"] == "2";
            double fee = monthly ? 0 : Fee(inTime, outTime);
            double due = monthly ? 0 : Fee(inTime, outTime - (long)(freeMinutes * 60000));
            return new JObject
            {
                ["msgType"] = msgType, ["license"] = car["carNumber"], ["carTypeId"] = car["carTypeId"], ["carTypeName"] = car["carTypeName"],
                ["recordinTime"] = inTime, ["recordoutTime"] = outTime, ["amountReceivable"] = fee, ["amountReceiveble"] = due,
                ["amountDiscount"] = fee - due, ["parkingMeterId"] = car["checkinId"], ["photoPath"] = car["photoPath"] + ",",
                ["parkingTime"] = Duration(inTime, outTime), ["lastTime"] = inTime, ["state"] = "out", ["discount"] = true
            };
        }

        private static JObject Find(string key, JToken value)
        {
            return BoothServer.InPark.FirstOrDefault(c => (string)c[key] == (string)value);
        }

        private IEnumerable<JObject> Answer(string funcId, JObject d)
        {
            switch (funcId)
            {
                case "LocalhostRegedit":
                case "regedit":
                    BoothServer.Log("   registration of code '" + d["code"] + "' mac '" + d["mac"] + "' refused");
                    yield return Reply("-1", "Registration refused: code '" + d["code"] + "' with mac '" + d["mac"] + "' is not registered");
                    break;
                case "linkTest":
                    yield return Reply("1", "link ok: " + d["code"]);
                    break;
                case "GetSystemTime":
                    yield return Reply("1", new JObject { ["deviceIp"] = "", ["dateTime"] = Now() });
                    break;
                case "GetWatchhouse":
                    JArray channels = new JArray(BoothServer.Channels.Select(c => new JObject
                    {
                        ["channelId"] = c[0], ["channelName"] = c[1], ["status"] = int.Parse(c[2]), ["limitInMode"] = 0,
                        ["devices"] = new JArray(new JObject { ["deviceId"] = "dev" + c[0], ["deviceIp"] = c[3], ["port"] = 8131, ["userName"] = "admin", ["passWord"] = "admin", ["channelId"] = c[0] })
                    }));
                    yield return Reply("1", new JObject
                    {
                        ["opType"] = "add", ["pavilioId"] = "1", ["pavilioName"] = "Booth " + d["code"], ["tempCarFree"] = "0", ["replacement"] = "0",
                        ["manualRelease"] = "0", ["parkingAreaId"] = "1", ["parkingAreaName"] = "Area 1", ["parkingAreaLot"] = 100,
                        ["releaseReason"] = new JArray(new JObject { ["id"] = "1", ["value"] = "Manual release" }), ["parkingChannel"] = channels
                    });
                    break;
                case "csLogin":
                case "LoginVerification":
                    string name = (string)d["userName"];
                    string password;
                    string ret = !BoothServer.Users.TryGetValue(name ?? "", out password) ? "0" : password != (string)d["passWord"] ? "2" : "1";
                    if (ret == "1" && (funcId == "csLogin" || !BoothServer.Shifts.ContainsKey(name)))
                    {
                        BoothServer.Shifts[name] = new JObject
                        {
                            ["dutyId"] = name, ["dutyName"] = name, ["workRecordId"] = (BoothServer.NextId++).ToString(), ["dutyStartTime"] = Now(),
                            ["dutyEndTime"] = Now() + 8 * 3600000L, ["shiftDefinitionName"] = "Day", ["openByHandNum"] = 0, ["freeoutCarNum"] = 0,
                            ["discountAmount"] = 0.0, ["turnover"] = 0.0
                        };
                    }
                    yield return Reply(ret, ret == "1" ? new JObject { ["shiftsInfo"] = BoothServer.Shifts[name] } : (JToken)("login refused for " + name));
                    if (ret == "1" && funcId == "csLogin")
                    {
                        BoothServer.OnDuty = name;
                        yield return new JObject { ["funcId"] = "carType", ["ret"] = "1", ["data"] = new JArray(
                            new JObject { ["carTypeId"] = "1", ["carTypeName"] = "Temporary car", ["carType"] = 1, ["flag"] = 1 },
                            new JObject { ["carTypeId"] = "2", ["carTypeName"] = "Monthly car", ["carType"] = 2, ["flag"] = 1 }) };
                        // The booth's settings (receipts, discounts, online pay, voice) and the merchants' discounts.
                        yield return new JObject { ["funcId"] = "settingInfo", ["ret"] = "1", ["data"] = new JObject
                        {
                            ["consDiscount"] = "1", ["pringReceipts"] = "1", ["shift"] = "1", ["chargeOpen"] = "5", ["showParkingLot"] = "1", ["ledTimeInterval"] = "0",
                            ["province"] = "[京,沪]", ["defaultPlate"] = "京", ["customCurrency"] = "CNY", ["weChatPay"] = "1", ["vioceProvince"] = "1",
                            ["vioceCarNumber"] = "1", ["language"] = "86", ["normalModelWaitTime"] = 30, ["serverTime"] = Now()
                        } };
                        yield return new JObject { ["funcId"] = "discountInfo", ["ret"] = "1", ["data"] = new JArray(new JObject
                        {
                            ["shopName"] = "Mall", ["shopId"] = "1", ["discount"] = new JArray(
                                new JObject { ["discountName"] = "3 off", ["discountType"] = 2, ["discountId"] = "1", ["content"] = "3" },
                                new JObject { ["discountName"] = "60 minutes free", ["discountType"] = 3, ["discountId"] = "2", ["content"] = "60" },
                                new JObject { ["discountName"] = "Half price", ["discountType"] = 4, ["discountId"] = "3", ["content"] = "50" },
                                new JObject { ["discountName"] = "Free", ["discountType"] = 1, ["discountId"] = "4", ["content"] = "" })
                        }) };
                    }
                    break;
                case "sendPasswordEdit":
                    string user = (string)d["dutyId"];
                    bool known = user != null && BoothServer.Users.ContainsKey(user);
                    if (known) BoothServer.Users[user] = (string)d["passWrod"];
                    yield return Reply(known ? "1" : "0", null);
                    break;
                case "GetChangeShift":
                    JObject shift;
                    BoothServer.Shifts.TryGetValue((string)d["persPersonId"] ?? "", out shift);
                    yield return Reply(shift == null ? "0" : "1", shift);
                    break;
                case "getTruckSpace":
                    yield return Reply("1", new JObject { ["parkingAreaId"] = d["parkingAreaId"], ["count"] = BoothServer.InPark.Count, ["parkingLot"] = 100 });
                    break;
                case "checkinOut":
                    foreach (JObject reply in CheckinOut(d)) yield return reply;
                    break;
                case "ManualCorrect":
                    JObject matched = Find("checkinId", d["checkinId"]);
                    yield return matched == null ? Reply("0", "no such record") : Reply("1", Charge(matched, "tempCarCharge", Now(), 0));
                    break;
                case "checkoutOk":
                case "CheckouFree":
                case "ManualCorrectFree":
                case "ManualCorrectCharge":
                    JObject leaving = Find("checkinId", d["parkingMeterId"]) ?? Find("carNumber", d["carNumber"]);
                    if (leaving != null) BoothServer.InPark.Remove(leaving);
                    double paid = funcId == "checkoutOk" ? (double)(d["receiveAmount"] ?? 0) : 0;
                    JObject duty;
                    if (BoothServer.Shifts.TryGetValue(BoothServer.OnDuty, out duty))
                    {
                        duty["turnover"] = (double)duty["turnover"] + paid;
                        duty["discountAmount"] = (double)duty["discountAmount"] + (double)(d["discountAmount"] ?? 0);
                        if (funcId != "checkoutOk" && funcId != "ManualCorrectCharge") duty["freeoutCarNum"] = (int)duty["freeoutCarNum"] + 1;
                    }
                    JObject record = new JObject
                    {
                        ["carNumber"] = d["carNumber"], ["carTypeName"] = leaving == null ? "" : leaving["carTypeName"], ["checkinTime"] = leaving == null ? 0 : leaving["checkinTime"],
                        ["checkoutTime"] = Now(), ["charge"] = paid, ["amountReceivable"] = d["receivableAmount"] ?? paid, ["discountAmount"] = d["discountAmount"] ?? 0,
                        ["photoDataIn"] = leaving == null ? "" : leaving["photoPath"], ["metterId"] = (BoothServer.NextId++).ToString(), ["event"] = funcId
                    };
                    BoothServer.OutRecords.Add(record);
                    yield return Reply("1", new JObject { ["msgType"] = "carInfo", ["state"] = "out", ["license"] = d["carNumber"], ["event"] = funcId, ["recordoutTime"] = Now() });
                    yield return OpenDoor(d["devIp"]);
                    break;
                case "ChangeCarType":
                    JObject changing = Find("checkinId", d["parkingMeterId"]);
                    if (changing != null)
                    {
                        changing["carTypeId"] = d["carTypeId"];
                        changing["carTypeName"] = (string)d["carTypeId"] == "2" ? "Monthly car" : "Temporary car";
                    }
                    JObject charge = changing == null ? null : Charge(changing, "tempCarCharge", Now(), 0);
                    yield return charge == null ? Reply("0", "no such record") : Reply("1", new JObject
                    {
                        ["parkingMeterId"] = charge["parkingMeterId"], ["carNumber"] = charge["license"], ["carTypeId"] = d["carTypeId"], ["carTypeName"] = changing["carTypeName"],
                        ["checkinTime"] = charge["recordinTime"], ["checkoutTime"] = charge["recordoutTime"], ["amountReceivable"] = charge["amountReceivable"],
                        ["amountReceiveble"] = charge["amountReceiveble"], ["amountDiscount"] = charge["amountDiscount"], ["haveFees"] = "0", ["devIp"] = d["devIp"]
                    });
                    break;
                case "FreeTime":
                    JObject freed = Find("checkinId", d["parkingMeterId"]) ?? Find("carNumber", d["carNumber"]);
                    JObject free = freed == null ? null : Charge(freed, "tempCarCharge", Now(), (double)(d["freeTime"] ?? 0));
                    yield return free == null ? Reply("0", "no such record") : Reply("1", free);
                    break;
                case "IsWechatPay":
                    // Payment stand-in: a car is never paid online.
                    yield return Reply("1", new JObject { ["isPay"] = 0, ["carNumber"] = d["carNumber"] });
                    break;
                case "SearchCarNumber":
                    string part = (string)d["carNumber"] ?? "";
                    yield return Reply("1", new JArray(BoothServer.InPark.Where(c => ((string)c["carNumber"]).Contains(part)).Select(c => new JObject
                    {
                        ["checkinId"] = c["checkinId"], ["carNumber"] = c["carNumber"], ["carTypeId"] = c["carTypeId"], ["carTypeName"] = c["carTypeName"],
                        ["checkinTime"] = c["checkinTime"], ["placeEntry"] = c["channelName"], ["photoPath"] = c["photoPath"]
                    })));
                    break;
                case "getPhotoData":
                    string photo;
                    bool hasPhoto = BoothServer.Photos.TryGetValue((string)d["photoData"] ?? "", out photo);
                    yield return Reply("1", new JObject { ["imageBase64"] = hasPhoto ? photo : "", ["msg"] = hasPhoto ? "" : "no photo " + d["photoData"] });
                    break;
                case "getOnSiteVehiclePaging":
                    yield return Reply("1", Page(d, BoothServer.InPark.Select(c => new JObject
                    {
                        ["carNumber"] = c["carNumber"], ["carTypeName"] = c["carTypeName"], ["checkinTime"] = c["checkinTime"], ["channelName"] = c["channelName"],
                        ["photoPath"] = c["photoPath"], ["recordinId"] = c["checkinId"]
                    })));
                    break;
                case "getCheckoutDataPaging":
                    yield return Reply("1", Page(d, BoothServer.OutRecords.Select(r => (JObject)r.DeepClone())));
                    break;
                case "getEntryAndExitDetails":
                    JObject inCar = Find("checkinId", d["recordId"]);
                    JObject outCar = BoothServer.OutRecords.FirstOrDefault(r => (string)r["metterId"] == (string)d["recordId"]);
                    JObject car = inCar ?? outCar ?? new JObject();
                    string inPhoto;
                    BoothServer.Photos.TryGetValue((string)(inCar != null ? inCar["photoPath"] : car["photoDataIn"]) ?? "", out inPhoto);
                    yield return Reply("1", new JObject
                    {
                        ["isAuth"] = false, ["carNumber"] = car["carNumber"], ["checkinTime"] = car["checkinTime"] ?? 0, ["checkouTime"] = outCar == null ? 0 : outCar["checkoutTime"],
                        ["pavilioIn"] = inCar == null ? "" : inCar["channelName"], ["charge"] = outCar == null ? 0 : outCar["charge"], ["photoDataIn"] = inPhoto ?? "",
                        ["photoDataInMsg"] = inPhoto == null ? "no photo" : "", ["photoDataOut"] = "", ["photoDataOutMsg"] = "no photo"
                    });
                    break;
                default:
                    // heartbeat, operation and exception notes, logout, cancel, lane limits, device uploads, LED text
                    yield return Reply("1", null);
                    break;
            }
        }

        private IEnumerable<JObject> CheckinOut(JObject d)
        {
            string[] channel = Channel((string)d["channelId"]);
            string carNumber = (string)d["carNumber"];
            long now = Now();
            int status = (int)(d["channelStatus"] ?? 0);
            JObject duty;
            if ((bool)(d["isManual"] ?? false) && BoothServer.Shifts.TryGetValue(BoothServer.OnDuty, out duty)) duty["openByHandNum"] = (int)duty["openByHandNum"] + 1;
            if (status == 1 || status == 3)
            {
                string photoPath = "photo/" + (BoothServer.NextId++);
                BoothServer.Photos[photoPath] = (string)d["picBase64"] ?? "";
                JObject car = Find("carNumber", carNumber);
                if (car == null)
                {
                    car = new JObject { ["checkinId"] = (BoothServer.NextId++).ToString(), ["carNumber"] = carNumber, ["carTypeId"] = "1", ["carTypeName"] = "Temporary car" };
                    BoothServer.InPark.Add(car);
                }
                car["checkinTime"] = now;
                car["channelName"] = channel[1];
                car["photoPath"] = photoPath;
                yield return Reply("1", new JObject
                {
                    ["msgType"] = "direct", ["license"] = carNumber, ["carTypeId"] = car["carTypeId"], ["carTypeName"] = car["carTypeName"],
                    ["photoPath"] = photoPath, ["recordinId"] = car["checkinId"], ["ipAddress"] = d["deviceIp"], ["pavilioName"] = channel[1]
                });
                yield return Reply("1", new JObject { ["msgType"] = "carInfo", ["state"] = "in", ["license"] = carNumber, ["carTypeName"] = car["carTypeName"], ["event"] = "in", ["recordinTime"] = now });
                // A car let in by hand has passed the gate the booth opened.
                if (!(bool)(d["isManual"] ?? false)) yield return OpenDoor(d["deviceIp"]);
            }
            else
            {
                JObject car = Find("carNumber", carNumber);
                if (car == null)
                {
                    // No entry on record: the booth has to match the car by hand.
                    yield return Reply("1", new JObject
                    {
                        ["msgType"] = "check", ["license"] = carNumber, ["parkChannelId"] = channel[0], ["carTypeId"] = "1", ["photoPath"] = "",
                        ["ipAddress"] = d["deviceIp"], ["msgInfo"] = "no entry record for " + carNumber
                    });
                }
                else
                {
                    yield return Reply("1", Charge(car, "tempCarCharge", now, 0));
                }
            }
        }

        private static JObject Page(JObject d, IEnumerable<JObject> rows)
        {
            string carNumber = (string)d["carNumber"] ?? "";
            List<JObject> all = rows.Where(r => ((string)r["carNumber"] ?? "").Contains(carNumber)).ToList();
            int page = (int)(d["page"] ?? 0), size = Math.Max(1, (int)(d["size"] ?? 20));
            return new JObject { ["page"] = page, ["size"] = size, ["total"] = all.Count, ["data"] = new JArray(all.Skip(page * size).Take(size)) };
        }
    }
}
