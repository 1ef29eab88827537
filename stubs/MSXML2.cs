// Stand-in for MSXML's XMLHTTP, over HttpWebRequest.
using System.IO;
using System.Net;
using System.Text;

namespace MSXML2
{
    public class XMLHTTP
    {
        private HttpWebRequest request;
        public int readyState;
        public int status;
        public string responseText;

        public void open(string method, string url, object async, object user, object password)
        {
            request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
        }

        public void setRequestHeader(string name, string value)
        {
            if (name.ToLower() == "content-type")
            {
                request.ContentType = value;
            }
            else
            {
                request.Headers[name] = value;
            }
        }

        /// <summary>
        /// Ignores body and throws on error statuses, unlike MSXML, which sends the body and
        /// reports the status.
        /// </summary>
        public void send(object body)
        {
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                string[] type = response.ContentType.Split('=');
                StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(type.Length > 1 ? type[1] : "utf-8"));
                status = (int)response.StatusCode;
                responseText = reader.ReadToEnd();
            }
            readyState = 4;
        }

        public void abort()
        {
            request.Abort();
        }
    }
}
