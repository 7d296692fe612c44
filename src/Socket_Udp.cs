/*
 * On Start, binds a UDP client to loopback port 9560, reads one datagram only if one is already
 * queued, then closes the client; Update does nothing.
 */
using UnityEngine;
using System.Net;
using System.Net.Sockets;

public class Socket_Udp : MonoBehaviour
{
    private void Start()
    {
        UdpClient receive = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.1"), 9560));
        IPEndPoint endPoint = new IPEndPoint(IPAddress.Any, 0);

        if (receive.Available > 0)
            receive.Receive(ref endPoint);
        receive.Close();
    }
    // Update is called once per frame
    private void Update()
    {

    }
}
