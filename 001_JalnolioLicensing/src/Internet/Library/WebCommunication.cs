using System;
using System.Net;

namespace Jalnolio.Internet.Library
{
    public class WebCommunication
    {
        private Uri address;
        private string httpAgent;

        public WebCommunication(Uri address, string httpAgent)
        {
            if (address == null)
                throw new ArgumentNullException("address");

            this.address = address;
            this.httpAgent = string.Format(httpAgent, typeof(WebCommunication).Assembly.GetName().Version);
        }

        /// <summary>
        /// Posts the data to the address; an error is returned in the result, not thrown.
        /// </summary>
        public WebCommunicationResult Connect(string data)
        {
            // Every failure, including a bad response, comes back with Data null.
            try
            {
                using (var client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.UserAgent] = this.httpAgent;
                    client.Headers[HttpRequestHeader.ContentType] = "text/plain";
                    return new WebCommunicationResult(null, client.UploadString(this.address, "POST", data));
                }
            }
            catch (Exception ex)
            {
                return new WebCommunicationResult(ex, null);
            }
        }
    }

    public class WebCommunicationResult
    {
        public WebCommunicationResult(Exception exception, string data)
        {
            this.Exception = exception;
            this.Data = data;
        }

        public bool HasError
        {
            get { return this.Exception != null; }
        }

        public Exception Exception { get; private set; }
        public string Data { get; private set; }
    }
}
