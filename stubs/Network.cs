// Stand-in for the Unity 4 engine (not the real thing): networking, plainly, in one process. This
// machine is player 0 at the address UNITY_ADDRESS (127.0.0.1 by default); the host connects and
// disconnects remote players and sends their RPCs. Nothing goes over a wire; RPCs sent are printed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Networking here is one process playing the server and player 0. Host calls add remote
    /// players, spawn objects for them and deliver their RPCs, adding a NetworkMessageInfo when a
    /// method asks for one. Outgoing calls only print.
    /// </summary>
    public enum NetworkConnectionError { NoError = 0 }

    public struct NetworkPlayer
    {
        internal int index;
        internal string address;
        public string ipAddress { get { return address; } }
        public static bool operator ==(NetworkPlayer a, NetworkPlayer b) { return a.index == b.index; }
        public static bool operator !=(NetworkPlayer a, NetworkPlayer b) { return a.index != b.index; }
        public override bool Equals(object o) { return o is NetworkPlayer && this == (NetworkPlayer)o; }
        public override int GetHashCode() { return index; }
        public override string ToString() { return index.ToString(); }
    }

    public struct NetworkMessageInfo
    {
        public NetworkPlayer sender { get; internal set; }
        public NetworkView networkView { get; internal set; }
    }

    public class NetworkView : Behaviour
    {
        public NetworkPlayer owner { get; internal set; }
        public bool isMine { get { return owner == Network.player; } }

        public NetworkView() { owner = Network.player; }

        public void RPC(string name, NetworkPlayer target, params object[] args)
        {
            // This only prints the call. Unity sends it to the target player, but here no [RPC]
            // method runs anywhere.
            Engine.Print("NetworkView " + this.name + " RPC " + name + " to player " + target + "(" + string.Join(", ", args.Select(a => a is Object ? ((Object)a).name : Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture))) + ")");
        }
    }

    public static class Network
    {
        static int nextPlayer;
        static readonly List<NetworkPlayer> remotes = new List<NetworkPlayer>();

        internal static void Reset()
        {
            nextPlayer = 1; remotes.Clear(); isServer = false;
            player = new NetworkPlayer { index = 0, address = Environment.GetEnvironmentVariable("UNITY_ADDRESS") ?? "127.0.0.1" };
        }

        public static NetworkPlayer player { get; private set; }
        public static bool isServer { get; private set; }

        /// <summary>
        /// The connection count, port and NAT flag are ignored, and no socket opens. Unlike Unity,
        /// no OnServerInitialized message is sent.
        /// </summary>
        public static NetworkConnectionError InitializeServer(int connections, int listenPort, bool useNat)
        {
            isServer = true;
            Engine.Print("Network.InitializeServer(" + connections + ", " + listenPort + ")");
            return NetworkConnectionError.NoError;
        }
        public static void Disconnect()
        {
            Engine.Print("Network.Disconnect()");
            isServer = false;
            remotes.Clear();
        }

        /// <summary>
        /// The group is ignored and nothing is buffered for other players, so the copy exists only
        /// here.
        /// </summary>
        public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
        {
            return Spawn(player, prefab, position, rotation);
        }
        static Object Spawn(NetworkPlayer owner, Object prefab, Vector3 position, Quaternion rotation)
        {
            Object copy = Object.Instantiate(prefab, position, rotation);
            GameObject g = copy is GameObject ? (GameObject)copy : ((Component)copy).gameObject;
            NetworkView view = g.networkView ?? g.AddComponent<NetworkView>();
            view.owner = owner;
            Engine.Print("Network.Instantiate " + g.name + " owner " + owner);
            Engine.Send(g, "OnNetworkInstantiate", new NetworkMessageInfo { sender = owner, networkView = view }, true, false);
            return copy;
        }

        public static void RemoveRPCs(NetworkPlayer target, int group) { Engine.Print("Network.RemoveRPCs(" + target + ", " + group + ")"); }
        public static void DestroyPlayerObjects(NetworkPlayer target)
        {
            Engine.Print("Network.DestroyPlayerObjects(" + target + ")");
            foreach (GameObject g in Engine.objects.ToArray())
                if (!g.destroyed && g.networkView != null && g.networkView.owner == target) Engine.DestroyNow(g);
        }

        /// <summary>Host: a remote player connects from this address to the server; OnPlayerConnected goes to every object.</summary>
        public static NetworkPlayer Connect(string address)
        {
            if (!isServer) { Engine.Print("Network: " + address + " can't connect, no server"); return new NetworkPlayer { index = -1, address = address }; }
            NetworkPlayer p = new NetworkPlayer { index = nextPlayer++, address = address };
            remotes.Add(p);
            Engine.SendToAll("OnPlayerConnected", p, true);
            return p;
        }
        /// <summary>Host: a remote player leaves; OnPlayerDisconnected goes to every object.</summary>
        public static void Disconnect(NetworkPlayer p)
        {
            if (!remotes.Remove(p)) return;
            Engine.SendToAll("OnPlayerDisconnected", p, true);
        }
        /// <summary>Host: a remote player instantiates a networked copy of prefab here.</summary>
        public static Object RemoteInstantiate(NetworkPlayer owner, Object prefab, Vector3 position, Quaternion rotation)
        {
            return Spawn(owner, prefab, position, rotation);
        }
        /// <summary>Host: a remote player's RPC reaches the [RPC] methods of the view's object.</summary>
        public static void ReceiveRPC(NetworkPlayer from, NetworkView view, string name, params object[] args)
        {
            if (!remotes.Contains(from)) return;
            NetworkMessageInfo info = new NetworkMessageInfo { sender = from, networkView = view };
            foreach (Component c in view.gameObject.components.ToArray())
                foreach (MethodInfo m in c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (m.Name != name || m.GetCustomAttribute<RPC>() == null) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    object[] call = ps.Length == args.Length + 1 && ps[ps.Length - 1].ParameterType == typeof(NetworkMessageInfo) ? args.Concat(new object[] { info }).ToArray() : args;
                    if (call.Length == ps.Length) Engine.Invoke(c, m, call);
                }
        }
    }
}
