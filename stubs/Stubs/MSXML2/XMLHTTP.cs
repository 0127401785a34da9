/*
 * Stand-in for the COM library MSXML2's XMLHTTP, written from HttpWebHandler.GetRemoteHtmlCode,
 * its only caller. open and send make a real HTTP request with HttpWebRequest; a synchronous send
 * ends with readyState 4 and the response bytes in responseBody.
 */
using System.IO;
using System.Net;

namespace MSXML2
{
    public interface XMLHTTP
    {
        void open(string bstrMethod, string bstrUrl, object varAsync, object bstrUser, object bstrPassword);
        void send(object varBody);
        int readyState { get; }
        object responseBody { get; }
    }

    public class XMLHTTPClass : XMLHTTP
    {
        private HttpWebRequest _request;
        private int _readyState;
        private byte[] _body;

        /// <summary>
        /// varAsync is ignored: send always blocks, unlike MSXML2, where true makes it return at
        /// once.
        /// </summary>
        public void open(string bstrMethod, string bstrUrl, object varAsync, object bstrUser, object bstrPassword)
        {
            _request = (HttpWebRequest)WebRequest.Create(bstrUrl);
            _request.Method = bstrMethod;
            if (bstrUser != null)
            {
                _request.Credentials = new NetworkCredential((string)bstrUser, (string)bstrPassword);
            }
            _readyState = 1;
        }

        public void send(object varBody)
        {
            string body = varBody as string;
            if (!string.IsNullOrEmpty(body))
            {
                using (StreamWriter writer = new StreamWriter(_request.GetRequestStream()))
                {
                    writer.Write(body);
                }
            }
            // An error status throws here, unlike MSXML2, whose send completes normally.
            using (WebResponse response = _request.GetResponse())
            using (MemoryStream ms = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(ms);
                _body = ms.ToArray();
            }
            _readyState = 4;
        }

        public int readyState
        {
            get { return _readyState; }
        }

        public object responseBody
        {
            get { return _body; }
        }
    }
}
