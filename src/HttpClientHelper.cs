/*
 * Sends HTTP requests with HttpWebRequest and returns the response body as a string. POST and GET
 * both copy the optional headers into a fresh header collection, go without a proxy, and set a
 * UTF-8 JSON content type. Exceptions raised while sending or reading are caught, and their
 * message is returned in place of a body. The out flag iss tells the caller which one the string
 * is: true for a body, false for an error text.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace ZalteVex.Model
{
    public static class HttpClientHelper
    {
        /// <summary>
        /// Http POST 请求
        /// </summary>
        /// <param name="postData">JSON类型的字符串</param>
        /// <param name="url"></param>
        /// <param name="iss"></param>
        /// <param name="headers"></param>
        /// <returns></returns>
        public static string HttpPost(string postData, string url, out bool iss, System.Collections.Generic.Dictionary<string,string> headers=null)
        {
            // Set first, so each early return, including the error ones, reports failure.
            iss = false;
            // Body bytes are UTF-8, and ContentLength below uses this byte count, which can exceed
            // the character count for non-ASCII text.
            byte[] bodys = UTF8Encoding.UTF8.GetBytes(postData.ToString());
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            // A null proxy sends the request directly, bypassing the system proxy settings.
            req.Proxy = null;
            System.Net.WebHeaderCollection myWebHeaderCollection =new System.Net.WebHeaderCollection();
            if (headers != null)
            {
                foreach (var item in headers)
                {
                    myWebHeaderCollection.Add(item.Key, item.Value);
                }
            }
            // No Timeout is set, so the HttpWebRequest default of 100 seconds applies.
            req.Method = "POST";
            // Assigned before ContentType, because that value is stored in the header collection
            // and would be dropped if the collection were replaced afterwards.
            req.Headers = myWebHeaderCollection;
            req.ContentLength = bodys.Length;
            req.ContentType = "application/json; charset=utf-8";
            try
            {
                using (Stream reqStream = req.GetRequestStream())
                    reqStream.Write(bodys, 0, bodys.Length);
            }
            catch (Exception ex)
            {
                // Connection or write failure: the exception message is returned, and iss stays
                // false.
                return ex.Message;
            }
            string result;
            try
            {
                // A non-success HTTP status throws a WebException, so it comes back as a message
                // with iss false. The response is closed also when reading its body fails.
                using (HttpWebResponse wr = (HttpWebResponse)req.GetResponse())
                using (StreamReader sr = new StreamReader(wr.GetResponseStream(), UTF8Encoding.UTF8))
                    result = sr.ReadToEnd();
                // Reached only after the whole body has been read.
                iss = true;
                return result;
            }
            catch (Exception webEx)
            {
                return webEx.Message;
            }
        }

        /// <summary>
        /// Same contract as HttpPost: the response body with iss true, or an exception message with
        /// iss false.
        /// </summary>
        public static string HttpGet(string url, out bool iss, System.Collections.Generic.Dictionary<string, string> headers = null)
        {
            iss = false;
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
            request.Proxy = null;
            System.Net.WebHeaderCollection myWebHeaderCollection = new System.Net.WebHeaderCollection();
            if (headers != null)
            {
                foreach (var item in headers)
                {
                    myWebHeaderCollection.Add(item.Key, item.Value);
                }
            }
            request.Method = "GET";
            request.Headers = myWebHeaderCollection;
            request.ContentType = "application/json;charset=utf-8";
            // 60000 ms limits GetResponse; a timeout throws and comes back as the message, with
            // iss false.
            request.Timeout = 60000;
            //发送请求并获取响应
            try
            {
                string resphon;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                //获取响应的内容
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    resphon = reader.ReadToEnd();
                iss = true;
                return resphon;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

        }
    }

}
