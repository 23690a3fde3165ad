// Stand-in for the ElsaFenMobilePayment WeChat pay client (order data, requests to the pay server,
// reply parsing, plain HTTP GET). There is no payment service behind it: an order can be placed,
// but nobody pays it, so every scan pay and every order query answers unpaid.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace ElsaFenMobilePayment
{
    /// <summary>商品（一笔停车费）</summary>
    public class Product
    {
        public string Body { get; set; }
        public string Goods_Tag { get; set; }
        public string Product_Id { get; set; }
        public int Total_Fee { get; set; }
        public string Trade_Type { get; set; }
        public string Attch { get; set; }
        public string Out_TradeCode { get; set; }
    }

    /// <summary>支付请求/应答的字段，按字段名排序写成 xml</summary>
    public class WxPayData
    {
        private SortedDictionary<string, object> values = new SortedDictionary<string, object>();

        public void SetValue(string key, object value)
        {
            values[key] = value;
        }

        public string ToXml()
        {
            XElement xml = new XElement("xml");
            foreach (KeyValuePair<string, object> pair in values)
            {
                xml.Add(new XElement(pair.Key, pair.Value));
            }
            return xml.ToString(SaveOptions.DisableFormatting);
        }
    }

    /// <summary>订单查询结果</summary>
    public class GoodsOrderReault
    {
        public string Return_Code { get; set; }
        public string Trade_State { get; set; }
    }

    /// <summary>刷卡支付结果</summary>
    public class MicroPayResult
    {
        public string Return_Code { get; set; }
        public string Result_Code { get; set; }
        public string Err_Code_Des { get; set; }
    }

    public class WeChatDataHelper
    {
        /// <summary>
        /// 下单（扫码支付），返回给显示屏的二维码内容；订单已建立，未支付
        /// </summary>
        public string SendWechatPlaceOrder(string xml, string url, bool isUseCert, int timeout)
        {
            return "weixin://wxpay/bizpayurl?pr=" + Field(xml, "out_trade_no");
        }

        /// <summary>
        /// 查询订单：没有人付款，订单总是未支付
        /// </summary>
        public string SendQueryOrderResult(string transactionId, string outTradeNo, string url, bool isUseCert, int timeout)
        {
            WxPayData reply = new WxPayData();
            reply.SetValue("return_code", "SUCCESS");
            reply.SetValue("out_trade_no", outTradeNo);
            reply.SetValue("trade_state", "NOTPAY");
            reply.SetValue("trade_state_desc", "订单未支付");
            return reply.ToXml();
        }

        public GoodsOrderReault AnalyzeGoodsOreser(string xml)
        {
            return new GoodsOrderReault { Return_Code = Field(xml, "return_code"), Trade_State = Field(xml, "trade_state_desc") };
        }

        /// <summary>
        /// 刷卡支付（付款码）：没有人付款，总是未支付
        /// </summary>
        public string SendWeChatMicroPay(string carNO, string totalFee, string authCode, string outTradeNo, string url, bool isUseCert, int timeout)
        {
            WxPayData reply = new WxPayData();
            reply.SetValue("return_code", "SUCCESS");
            reply.SetValue("result_code", "FAIL");
            reply.SetValue("out_trade_no", outTradeNo);
            reply.SetValue("err_code", "USERPAYING");
            reply.SetValue("err_code_des", "订单未支付");
            return reply.ToXml();
        }

        public MicroPayResult AnalyzeMicropayResult(string xml)
        {
            return new MicroPayResult
            {
                Return_Code = Field(xml, "return_code"),
                Result_Code = Field(xml, "result_code"),
                Err_Code_Des = Field(xml, "err_code_des")
            };
        }

        private static string Field(string xml, string name)
        {
            XElement field = XElement.Parse(xml).Elements(name).FirstOrDefault();
            return field == null ? "" : field.Value;
        }
    }

    public static class HttpService
    {
        public static string Get(string url)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                return client.DownloadString(url);
            }
        }
    }
}
