/*
 * Checks the project's own helpers with real Unity objects and a real loopback socket: the
 * view-list extension that refills existing children before cloning, the duration and count
 * formatters, PlayerCache's typed round trips, and TcpNet's length-prefixed frames. Each fact
 * builds its own GameObjects, keys or listener and removes or stops them in finally. Work that
 * finishes on later frames is driven by RunUntil, which pumps Player.Frame until a condition
 * holds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

/// <summary>
/// Rules the jobs rest on in the project's own helpers: the list helper reusing and cloning
/// children, the duration and count formatting, PlayerCache's stored values and TcpNet's framing.
/// In the game's collection: they run frames and write PlayerPrefs of the session's temp folder.
/// </summary>
[Collection("Game")]
public class OwnRulesTests
{
    /// <summary>
    /// The list starts with one hidden child, row, so the first pass shows reuse and activation and
    /// the later passes show cloning.
    /// </summary>
    [Fact]
    public void ListHelperReusesChildrenThenClonesTheTemplate()
    {
        var list = new GameObject("ownRulesList").transform;
        var first = new GameObject("row").transform;
        first.SetParent(list, false);
        // Hidden on purpose: the callback's activeSelf check then proves that a reused child is
        // switched on before it is filled.
        first.gameObject.SetActive(false);
        try
        {
            list.CloseAllChild();
            var filled = new List<Transform>();
            int index = 0;
            foreach (var name in new[] { "a", "b", "c" })
            {
                // Each call fills the child at index and returns index + 1. Index 0 reuses row;
                // indexes 1 and 2 have no child yet, so row is cloned, and the first clone is
                // named row(Clone).
                index = list.ReloadViewListWithOldChild(index, child =>
                {
                    // Filled synchronously and already active.
                    Assert.True(child.gameObject.activeSelf);
                    filled.Add(child);
                });
            }
            Assert.Equal(3, index);
            Assert.Equal(3, list.childCount);
            Assert.Same(first, filled[0]);
            Assert.Equal("row(Clone)", filled[1].name);
            Assert.Same(list.GetChild(2), filled[2]);

            // A second pass reuses the same three rows; closing hides them all first.
            list.CloseAllChild(false);
            Assert.False(list.GetChild(1).gameObject.activeSelf);
            // Starting again at 0 refills only the first row: the result is 1, no child is added,
            // and rows 1 and 2 stay hidden from the close above.
            index = UtilsExtend.ReloadViewListWithOldChild(list, 0, child => Assert.Same(first, child));
            Assert.Equal(1, index);
            Assert.Equal(3, list.childCount);
            Assert.False(list.GetChild(1).gameObject.activeSelf);

            // The four-argument form clones the given template past the existing rows.
            var template = new GameObject("slot").transform;
            // Index 3 equals the child count, so the fourth child is cloned from template rather
            // than from row.
            UtilsExtend.ReloadViewListWithOldChild(list, 3, template, child => Assert.Equal("slot(Clone)", child.name));
            Assert.Equal(4, list.childCount);
            // The template was never parented to list, so destroying list in finally would not
            // remove it.
            UnityEngine.Object.Destroy(template.gameObject);
        }
        finally
        {
            // Destroying the list also removes every row and clone under it.
            UnityEngine.Object.Destroy(list.gameObject);
        }
    }

    /// <summary>
    /// Seconds are split into days, hours, minutes and seconds. Leading zero units are dropped, but
    /// a zero after a larger unit is kept. Non-positive input shows zero seconds.
    /// </summary>
    [Fact]
    public void DurationsAndCountsAreShownInChinese()
    {
        Assert.Equal("29秒", 29.GetDay());
        Assert.Equal("1分30秒", UtilsExtend.GetDay(90L));
        // 2 * 3600 + 5 = 7205 is 2 hours, 0 minutes and 5 seconds. The zero minutes are still
        // shown because hours came first.
        Assert.Equal("2小时0分5秒", (2 * 3600 + 5).GetDay());
        // 86400 + 3661 = 90061, which is 1 day, 1 hour, 1 minute and 1 second.
        Assert.Equal("1天1小时1分1秒", (86400L + 3661L).GetDay());
        Assert.Equal("0秒", UtilsExtend.GetDay(-5));

        // Below 10000 the number is shown as it is.
        Assert.Equal("9999", 9999L.NumShowChinese());
        Assert.Equal("1万", UtilsExtend.NumShowChinese(10000));
        // 12399 / 10000 = 1.2399 is cut to two decimals, not rounded, so it shows 1.23 and not
        // 1.24.
        Assert.Equal("1.23万", 12399L.NumShowChinese());
        // 150000000 reaches the larger unit, and 1.50 loses its trailing zero.
        Assert.Equal("1.5亿", 150000000L.NumShowChinese());
        Assert.Equal("<color=red>x</color>", "x".ColorText("red"));
    }

    /// <summary>
    /// A double reads back as float or double, a bool round-trips, and a string is kept as a raw
    /// PlayerPrefs string, so plain GetString sees it unchanged.
    /// </summary>
    [Fact]
    public void PlayerCacheReadsADoubleBackAsFloatAndKeepsStringsRaw()
    {
        PlayerCache.StoreInUnity("ownRulesVolume", 0.5d);
        Assert.Equal(0.5f, PlayerCache.RestoreInUnity<float>("ownRulesVolume"));
        Assert.Equal(0.5d, PlayerCache.RestoreInUnity<double>("ownRulesVolume"));
        PlayerCache.StoreInUnity("ownRulesFlag", true);
        Assert.True(PlayerCache.RestoreInUnity<bool>("ownRulesFlag"));
        PlayerCache.StoreInUnity("ownRulesName", "账号1");
        Assert.Equal("账号1", PlayerPrefs.GetString("ownRulesName", ""));
        Assert.Equal("账号1", PlayerCache.RestoreInUnity<string>("ownRulesName"));
        Assert.False(PlayerCache.HasKey("ownRulesMissing"));
        // A missing key reads as an empty string, not as null.
        Assert.Equal("", PlayerCache.RestoreInUnity<string>("ownRulesMissing"));
    }

    /// <summary>
    /// Frames are a 4-byte length (id plus body), a 4-byte message id, then the body. Handlers are
    /// looked up by id and must run on the thread that calls Player.Frame.
    /// </summary>
    [Fact]
    public void TcpNetSplitsFramesAcrossReadsAndRunsHandlersOnTheMainThread()
    {
        // Port 0 lets the system choose a free port, which is then read back from LocalEndpoint.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        var go = new GameObject("ownRulesNet");
        try
        {
            bool connected = false;
            var got = new List<string>();
            int mainThread = Environment.CurrentManagedThreadId;
            var net = TcpNet.NewInstance("127.0.0.1", port, go.transform, () => connected = true);
            net.RegistFunc(7, bytes => got.Add("old"));
            // A later registration replaces the earlier one.
            net.RegistFunc(7, bytes =>
            {
                // The test thread is the one that pumps Player.Frame in RunUntil, so this checks
                // that received frames are handed to the frame loop and not run on the socket's
                // thread.
                Assert.Equal(mainThread, Environment.CurrentManagedThreadId);
                got.Add(System.Text.Encoding.UTF8.GetString(bytes));
            });
            // A frame with no body must still reach its handler, with a zero-length array.
            net.RegistFunc(8, bytes => got.Add("empty:" + bytes.Length));
            bool lost = false;
            net.OnDisconnected(() => lost = true);

            // AcceptTcpClient blocks until TcpNet has connected. Leaving this using block closes
            // the server side, which should raise OnDisconnected.
            using (var server = listener.AcceptTcpClient())
            {
                var stream = server.GetStream();
                // The connect callback only runs once frames are pumped, so the flag is waited for
                // rather than read at once.
                RunUntil(() => connected);
                Assert.Equal("127.0.0.1:" + port, net.GetNetUrl());

                var frames = new List<byte>();
                frames.AddRange(Frame(7, "hello"));
                frames.AddRange(Frame(8, ""));
                frames.AddRange(Frame(7, "你好"));
                // Frame sizes are 13 ("hello", 5 bytes), 8 (empty) and 14 ("你好", 6 UTF-8 bytes),
                // so 35 bytes in all.
                var all = frames.ToArray();
                // Pieces cut inside the length, inside the id and inside a body.
                foreach (var (from, to) in new[] { (0, 2), (2, 6), (6, 11), (11, all.Length - 3), (all.Length - 3, all.Length) })
                {
                    // With 35 bytes, the cuts fall at 0–2 (inside the first length), 2–6 (rest of
                    // the length and half the id), 6–11 (rest of the id and 3 body bytes), 11–32,
                    // and 32–35 (the last 3 bytes of "你好").
                    stream.Write(all, from, to - from);
                    stream.Flush();
                    // The pause makes it likely that each piece arrives as a separate read, so the
                    // reader must carry partial frames over.
                    System.Threading.Thread.Sleep(30);
                }
                RunUntil(() => got.Count == 3);
                Assert.Equal(new[] { "hello", "empty:0", "你好" }, got);

                // Sending writes the frame as given.
                var sent = Frame(9, "req");
                net.SendDataToServer(sent);
                var back = new byte[sent.Length];
                int read = 0;
                // Read can return fewer bytes than asked for, so it loops until the whole echo of
                // the frame has been collected.
                while (read < back.Length)
                {
                    read += stream.Read(back, read, back.Length - read);
                }
                Assert.Equal(sent, back);
            }
            // Raised after the server socket is closed at the end of the using block.
            RunUntil(() => lost);
        }
        finally
        {
            listener.Stop();
            UnityEngine.Object.Destroy(go);
        }
    }

    /// <summary>
    /// Builds one frame: the length field is 4 + body bytes (id and body, not itself), then the id,
    /// then the body. For example, Frame(7, "hello") is 4 + 4 + 5 = 13 bytes with a length field of
    /// 9.
    /// </summary>
    static byte[] Frame(int msgId, string body)
    {
        var data = System.Text.Encoding.UTF8.GetBytes(body);
        var frame = new byte[8 + data.Length];
        (4 + data.Length).IntoBytesBigEnd().CopyTo(frame, 0);
        msgId.IntoBytesBigEnd().CopyTo(frame, 4);
        data.CopyTo(frame, 8);
        return frame;
    }

    /// <summary>
    /// Pumps one frame every 5 ms until done returns true, and fails with "timed out" once 5
    /// seconds have passed.
    /// </summary>
    static void RunUntil(Func<bool> done)
    {
        var clock = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(clock.Elapsed.TotalSeconds < 5, "timed out");
            Player.Frame();
            System.Threading.Thread.Sleep(5);
        }
    }
}
