// Stands in for the asset bundle host the game downloads from at start: an HTTP server on
// 127.0.0.1 that serves the folder bundles/ (next to this file, copied beside the program) under
// /download/bundles/: files.txt (one relative file name a line) and the files it lists.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace GameServer
{
    public class BundleHost
    {
        const string Prefix = "/download/bundles/";
        readonly HttpListener listener = new HttpListener();
        readonly string root = Path.Combine(AppContext.BaseDirectory, "bundles");

        public void Start(int port)
        {
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            new Thread(Loop) { IsBackground = true, Name = "bundle host" }.Start();
            Log.Info($"bundles on http://127.0.0.1:{port}{Prefix}files.txt");
        }

        public void Stop()
        {
            try { listener.Stop(); } catch (Exception) { }
        }

        void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                try
                {
                    Serve(ctx);
                }
                catch (Exception e)
                {
                    Log.Info("bundle host: " + e.Message);
                }
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            var path = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath);
            var res = ctx.Response;
            string file = null;
            if (path.StartsWith(Prefix) && !path.Contains(".."))
            {
                file = Path.Combine(root, path.Substring(Prefix.Length));
            }
            if (file == null || !File.Exists(file))
            {
                res.StatusCode = 404;
                res.Close();
                return;
            }
            var bytes = File.ReadAllBytes(file);
            res.ContentType = file.EndsWith(".txt") ? "text/plain; charset=utf-8" : "application/octet-stream";
            res.ContentLength64 = bytes.Length;
            res.OutputStream.Write(bytes, 0, bytes.Length);
            res.Close();
        }
    }
}
