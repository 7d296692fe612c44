/*
 * Downloads a bundle set over HTTP as a coroutine. It reads files.txt, then fetches each listed
 * file in turn, writes it under savePath and reports progress after each one. A failed request
 * calls error and waits until the caller sets TryContinue to a function that returns true. It then
 * repeats that same request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace ILRuntimeAdapter
{
    /// <summary>
    /// 下载进度: 第 Index 个文件 (从 0 起), 共 Length 个
    /// </summary>
    public class LoadingItem
    {
        public int Index;
        public int Length;
    }

    /// <summary>
    /// 资源下载: 先取文件列表 files.txt, 再逐个下载到本地目录
    /// </summary>
    public class AssetBundleUpdate
    {
        /// <summary>
        /// 资源服务器地址 (host:port), 只取传入地址的路径部分
        /// </summary>
        public static string Host = "127.0.0.1:9004";

        static readonly HttpClient client = new HttpClient();

        public Func<bool> TryContinue;

        string url;
        string savePath;

        public AssetBundleUpdate(string url, string savePath)
        {
            var slash = url.IndexOf('/');
            this.url = "http://" + Host + (slash < 0 ? "" : url.Substring(slash));
            this.savePath = savePath;
        }

        public IEnumerator Start(Action<LoadingItem> progress, Action complete, Action<string> error)
        {
            List<string> files = null;
            while (files == null)
            {
                // The task is polled once per frame instead of awaited, so the coroutine never
                // blocks a frame while the request runs.
                var task = client.GetStringAsync(url + "/files.txt");
                while (!task.IsCompleted) yield return null;
                if (task.Status == TaskStatus.RanToCompletion)
                {
                    files = new List<string>();
                    foreach (var line in task.Result.Split('\n'))
                    {
                        // Trim also drops a trailing carriage return, so a list saved with CRLF
                        // endings still gives clean names; blank lines are skipped.
                        var name = line.Trim();
                        if (name != "") files.Add(name);
                    }
                }
                else
                {
                    yield return waitRetry(task.Exception?.GetBaseException().Message, error);
                }
            }

            for (int i = 0; i < files.Count; i++)
            {
                var task = client.GetByteArrayAsync(url + "/" + files[i]);
                while (!task.IsCompleted) yield return null;
                if (task.Status != TaskStatus.RanToCompletion)
                {
                    yield return waitRetry(task.Exception?.GetBaseException().Message, error);
                    // Stepping i back makes the loop fetch the same file again once the caller
                    // agrees to continue.
                    i--;
                    continue;
                }
                var path = Path.Combine(savePath, files[i]);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, task.Result);
                // Index is zero-based, so the last call has Index equal to Length - 1.
                progress?.Invoke(new LoadingItem { Index = i, Length = files.Count });
            }
            complete?.Invoke();
        }

        IEnumerator waitRetry(string err, Action<string> error)
        {
            // Cleared before error runs, so an answer set for an earlier failure cannot skip this
            // wait.
            TryContinue = null;
            error?.Invoke(err);
            while (TryContinue == null || !TryContinue()) yield return null;
        }
    }
}
