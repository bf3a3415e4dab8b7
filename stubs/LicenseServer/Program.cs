// Stand-in for the licence server: a small HTTP server on 127.0.0.1 at the port given on its
// command line. It reads each posted licence request (Identity|Product|base64) and always refuses
// it, answering in the form that Activation.Activate reads: the client signature, then
// <License Version="1" Status="…">reason</License> with a Status other than 0.
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;

namespace LicenseServer
{
    public static class Program
    {
        private const string Signature = "Jalnolio Software: Client Request (20150522)";

        public static void Main(string[] args)
        {
            Start(int.Parse(args[0]));
            Console.WriteLine("Licence server stand-in on http://127.0.0.1:{0}/ refuses every request.", args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(int port)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            listener.BeginGetContext(Receive, listener);
            return listener;
        }

        private static void Receive(IAsyncResult result)
        {
            var listener = (HttpListener)result.AsyncState;
            if (!listener.IsListening)
                return;
            try
            {
                Answer(listener.EndGetContext(result));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            listener.BeginGetContext(Receive, listener);
        }

        private static void Answer(HttpListenerContext context)
        {
            string request;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.ASCII))
                request = reader.ReadToEnd().Trim();

            string[] parts = request.Split('|');
            string status, reason;
            if (parts.Length != 3 || parts[2].Length == 0)
            {
                status = "2";
                reason = "The licence request is not well formed.";
            }
            else
            {
                status = "1";
                reason = string.Format("No licence is granted for {0}: this licence server stand-in refuses every activation.", parts[1]);
            }
            Console.WriteLine("{0} {1}: refused ({2})", context.Request.HttpMethod, context.Request.Url.AbsolutePath, reason);

            byte[] answer = Encoding.UTF8.GetBytes(string.Format("{0}<License Version=\"1\" Status=\"{1}\">{2}</License>", Signature, status, SecurityElement.Escape(reason)));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            context.Response.Close();
        }
    }
}
