using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Launcher.Tests
{
    /// <summary>
    /// A service on 127.0.0.1:8087 (FAKE_SERVICE_PORT) whose answer each test sets: the version
    /// check that the tests' config points at, and sign-in answers that the stand-in server cannot
    /// be told to give.
    /// </summary>
    public static class FakeService
    {
        public static readonly string Url = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("FAKE_SERVICE_PORT") ?? "8087") + "/";

        public static int Status = 200;
        public static string Body = "{\"min_version\": \"1.0.0.0\"}";
        public static int Requests;

        static FakeService()
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(delegate ()
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    Interlocked.Increment(ref Requests);
                    byte[] body = Encoding.UTF8.GetBytes(Body);
                    context.Response.StatusCode = Status;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public static void Answer(int status, string body)
        {
            Status = status;
            Body = body;
            Requests = 0;
        }
    }
}
