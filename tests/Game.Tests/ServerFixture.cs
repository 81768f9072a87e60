using System.Net;
using System.Net.Sockets;
using UnityEngine;

/// <summary>
/// A test with the stand-in game server running on a free port of 127.0.0.1, and the game's own
/// setting (Resources/ServerURLConfig, as ServerURLConfig.LoadLocalServerConfig reads it) pointing there.
/// </summary>
public abstract class ServerTest : HostTest
{
    protected readonly GameServer Server;

    protected ServerTest()
    {
        int port = PointGameAtFreePort();
        Server = new GameServer(port);
        Server.Start();
    }

    /// <summary>Sets the game's server setting to a port nothing listens on yet; returns the port.</summary>
    protected static int PointGameAtFreePort()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Host.RegisterAsset("ServerURLConfig", new TextAsset("http://127.0.0.1:" + port + "/"));
        ServerURLConfig.LoadLocalServerConfig();
        return port;
    }

    public override void Dispose()
    {
        Server.Stop();
        base.Dispose();
    }
}
