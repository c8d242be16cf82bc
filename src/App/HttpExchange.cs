using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace App
{
    /// <summary>
    /// One exchange with the user service at a URL. The request runs on a worker thread and ends in
    /// the handler's HandleSuccess or HandleFailure.
    /// </summary>
    public class HttpExchange
    {
        public interface RequestHandler
        {
            void HandleSuccess(HttpExchange input);

            void HandleFailure(HttpExchange input);
        }

        /// <summary>
        /// What went wrong: the HTTP status (0 when no response came), the transport status and the
        /// error body.
        /// </summary>
        public class ResponseError
        {
            private HttpStatusCode status;
            private WebExceptionStatus type;
            private string data;

            public ResponseError(HttpStatusCode status, WebExceptionStatus type, string data)
            {
                this.status = status;
                this.type = type;
                this.data = data;
            }

            public HttpStatusCode getStatusCode()
            {
                return status;
            }

            public WebExceptionStatus getErrorType()
            {
                return type;
            }

            public string getResponseData()
            {
                return data;
            }
        }

        private string url;
        private string response;
        private ResponseError error;

        public HttpExchange(string url)
        {
            this.url = url;
        }

        public string getResponse()
        {
            return response;
        }

        public ResponseError getResponseError()
        {
            return error;
        }

        /// <summary>
        /// The response text for PolluxUserInfo, trimmed when asked, or null when there is none.
        /// </summary>
        public static string ResponseText(string text, bool trim)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            return trim ? text.Trim() : text;
        }

        public void doApiRequest(AuthRequest request, RequestHandler handler)
        {
            HttpWebRequest web = (HttpWebRequest)WebRequest.Create(url);
            web.Method = "POST";
            web.ContentType = "application/json";
            web.Timeout = NetworkManager.Instance().TimeoutMilliseconds;
            byte[] body = Encoding.UTF8.GetBytes(JsonStore<AuthRequest>.Serialize(request));
            NetworkManager.Instance().Add(web);
            ThreadPool.QueueUserWorkItem(delegate { Exchange(web, body, handler); });
        }

        public void doApiRetry(AuthRequest request, RequestHandler handler)
        {
            doApiRequest(request, handler);
        }

        private void Exchange(HttpWebRequest web, byte[] body, RequestHandler handler)
        {
            response = null;
            error = null;
            try
            {
                using (Stream stream = web.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (HttpWebResponse reply = (HttpWebResponse)web.GetResponse())
                {
                    response = ReadBody(reply);
                }
            }
            catch (WebException e)
            {
                HttpWebResponse reply = e.Response as HttpWebResponse;
                response = null == reply ? null : ReadBody(reply);
                error = new ResponseError(null == reply ? 0 : reply.StatusCode, e.Status, response);
            }
            finally
            {
                NetworkManager.Instance().Remove(web);
            }
            if (null == error)
            {
                handler.HandleSuccess(this);
            }
            else
            {
                handler.HandleFailure(this);
            }
        }

        private static string ReadBody(HttpWebResponse reply)
        {
            using (StreamReader reader = new StreamReader(reply.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
