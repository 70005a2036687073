// Stand-in for the product's web server (sign-in, register codes, billing, use counts and the
// newest version), which can't be had here. It speaks BrireTo's own transport and DataInfo
// format, always refuses sign-in, register-code and billing requests, counts uses per token,
// answers the version question with the version it was started with, and signs nothing.
// Usage: ProductServer.exe PORT [NEWEST-VERSION]
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using BrireTo;

namespace ProductServer
{
    public static class Program
    {
        /// <summary>AddProductCount's uses, per application token.</summary>
        public static readonly ConcurrentDictionary<string, int> Uses = new ConcurrentDictionary<string, int>();
        /// <summary>Every request read, in order of arrival.</summary>
        public static readonly List<DataInfo> Requests = new List<DataInfo>();
        private static string _transportKey;

        public static void Main(string[] args)
        {
            Start(int.Parse(args[0]), args.Length > 1 ? args[1] : "1.0.0");
            Console.WriteLine("Product server stand-in on port " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(int port, string newestVersion)
        {
            // The real server shares the client's transport key; the stand-in reads it from a client.
            _transportKey = (string)typeof(Client).GetField("_transportKey", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(new Client());
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() => Serve(listener, newestVersion)) { IsBackground = true }.Start();
            return listener;
        }

        private static void Serve(HttpListener listener, string newestVersion)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                string answer = "";
                try
                {
                    answer = context.Request.Url.AbsolutePath == "/version" ? newestVersion : Answer(context.Request);
                }
                catch (Exception ex)
                {
                    // A request that isn't the client's gets an empty answer, which the client takes as none.
                    Console.WriteLine(ex.Message);
                }
                byte[] body = Encoding.UTF8.GetBytes(answer);
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private static string Answer(HttpListenerRequest http)
        {
            string text;
            using (var reader = new StreamReader(http.InputStream, Encoding.UTF8))
            {
                text = reader.ReadToEnd();
            }
            DataInfo request = Basis.Decrypt(Basis.AesDecrypt(text, _transportKey));
            lock (Requests)
            {
                Requests.Add(request);
            }
            Console.WriteLine(request.Operation + " " + request.ApplicationToke);
            var answer = new DataInfo { Operation = request.Operation, IsSucceed = false, ErrorInfo = "Refused by the product server stand-in." };
            if (request.Operation == OperationType_.AddProductCount)
            {
                Console.WriteLine("uses: " + Uses.AddOrUpdate(request.ApplicationToke ?? "", 1, (token, count) => count + 1));
                answer.IsSucceed = true;
                answer.ErrorInfo = null;
            }
            else if (request.Operation == OperationType_.MakeAllowUse)
            {
                answer.UserServerSynToke = request.UserServerSynToke;
            }
            return Basis.AesEncrypt(Basis.ToText(answer), _transportKey);
        }
    }
}
