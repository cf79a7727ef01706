// Stand-in for Photon PUN in its classic API (PhotonNetwork, PhotonView, PhotonPlayer, RoomInfo,
// RoomOptions, TypedLobby, PhotonTargets, PunRPC, StatusCode, Photon.MonoBehaviour) together with a
// plain stand-in for the Photon server, in the same process: PUN can't be had from a registry and
// a game server is not rebuilt. The server is on this machine, so only a loopback address connects.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using UnityEngine;
using Hashtable = ExitGames.Client.Photon.Hashtable;

public enum PhotonTargets { All, AllBuffered }

public enum StatusCode { ExceptionOnConnect = 1023 }

[AttributeUsage(AttributeTargets.Method)]
public sealed class PunRPC : Attribute { }

public class PhotonPlayer
{
    public readonly int ID;
    public string name;

    internal PhotonPlayer(int id, string name)
    {
        ID = id;
        this.name = name;
    }
}

public class RoomInfo
{
    public string name { get; internal set; }
    public int playerCount { get; internal set; }
    public byte maxPlayers { get; internal set; }
    public bool IsOpen { get; internal set; }
    public bool IsVisible { get; internal set; }
    public Hashtable CustomProperties { get; internal set; }
}

/// <summary>A room on the server; PhotonNetwork.room is the one the local player is in.</summary>
public class Room : RoomInfo
{
    internal readonly List<PhotonPlayer> players = new List<PhotonPlayer>();
    internal readonly List<object[]> buffer = new List<object[]>();
    internal string[] lobbyProperties = new string[0];
    internal PhotonPlayer master;
    internal int lastActor;

    /// <summary>What the lobby's room list shows of it: the properties listed for the lobby only.</summary>
    internal RoomInfo Listing()
    {
        Hashtable listed = new Hashtable();
        foreach (string key in lobbyProperties)
            if (CustomProperties.ContainsKey(key)) listed[key] = CustomProperties[key];
        return new RoomInfo { name = name, playerCount = players.Count, maxPlayers = maxPlayers, IsOpen = IsOpen, IsVisible = IsVisible, CustomProperties = listed };
    }
}

public class RoomOptions
{
    public bool IsVisible = true;
    public bool IsOpen = true;
    public byte maxPlayers;
    public string[] CustomRoomPropertiesForLobby;
    public Hashtable CustomRoomProperties;
}

public class TypedLobby
{
    public static readonly TypedLobby Default = new TypedLobby();
}

/// <summary>The server's side: the rooms other players have opened, which the host puts there.</summary>
public static class PhotonServer
{
    internal static readonly List<Room> rooms = new List<Room>();

    internal static Room Find(string name) { return rooms.Find(r => r.name == name); }

    /// <summary>A room another player opened, with that many players in it and these properties, all listed in the lobby.</summary>
    public static void OpenRoom(string name, int players, int maxPlayers, Hashtable properties)
    {
        if (Find(name) != null) throw new ArgumentException("A room named " + name + " is already open.");
        Room room = new Room { name = name, maxPlayers = (byte)maxPlayers, IsOpen = true, IsVisible = true, CustomProperties = properties };
        room.lobbyProperties = new List<object>(properties.Keys).ConvertAll(k => k.ToString()).ToArray();
        for (int i = 0; i < players; i++) room.players.Add(new PhotonPlayer(++room.lastActor, "Guest" + room.lastActor));
        room.master = room.players.Count > 0 ? room.players[0] : null;
        room.playerCount = room.players.Count;
        rooms.Add(room);
    }

    internal static void Leave(Room room, PhotonPlayer player)
    {
        room.players.Remove(player);
        room.playerCount = room.players.Count;
        if (room.players.Count == 0) rooms.Remove(room);
        else if (room.master == player) room.master = room.players[0];
    }
}

public static class PhotonNetwork
{
    static readonly List<Action> pending = new List<Action>();
    static readonly List<GameObject> instantiated = new List<GameObject>();
    static bool connected;
    static bool inLobby;
    static string localName = "";
    static PhotonPlayer localPlayer;
    static int lastViewId;

    static PhotonNetwork() { Host.FrameStarted += Dispatch; }

    public static Room room { get; private set; }

    public static string playerName
    {
        get { return localName; }
        set
        {
            localName = value;
            if (localPlayer != null) localPlayer.name = value;
        }
    }

    public static bool isMasterClient { get { return room != null && room.master == localPlayer; } }

    public static PhotonPlayer[] playerList { get { return room == null ? new PhotonPlayer[0] : room.players.ToArray(); } }

    /// <summary>Players on the server: those in rooms and those on the master server.</summary>
    public static int countOfPlayers
    {
        get
        {
            int count = countOfPlayersOnMaster;
            foreach (Room r in PhotonServer.rooms) count += r.players.Count;
            return count;
        }
    }

    public static int countOfPlayersOnMaster { get { return connected && room == null ? 1 : 0; } }

    /// <summary>Connects to the stand-in server, which only a loopback address reaches; then the lobby is joined.</summary>
    public static bool ConnectToMaster(string masterServerAddress, int port, string appID, string gameVersion)
    {
        if (connected)
        {
            UnityEngine.Debug.LogWarning("ConnectToMaster() failed: the client is already connected.");
            return false;
        }
        IPAddress address;
        bool local = port > 0 && (masterServerAddress == "localhost"
            || (IPAddress.TryParse(masterServerAddress ?? "", out address) && IPAddress.IsLoopback(address)));
        if (!local)
        {
            Later(() => Host.Broadcast("OnFailedToConnectToPhoton", new object[] { StatusCode.ExceptionOnConnect }));
            return true;
        }
        Later(() =>
        {
            connected = true;
            localPlayer = new PhotonPlayer(-1, localName);
            Host.Broadcast("OnConnectedToPhoton", null);
        });
        Later(() =>
        {
            if (!connected) return;
            inLobby = true;
            Host.Broadcast("OnJoinedLobby", null);
        });
        return true;
    }

    public static RoomInfo[] GetRoomList()
    {
        List<RoomInfo> list = new List<RoomInfo>();
        if (inLobby)
            foreach (Room r in PhotonServer.rooms)
                if (r.IsVisible) list.Add(r.Listing());
        return list.ToArray();
    }

    public static bool CreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
    {
        if (!CanEnterRoom("CreateRoom")) return false;
        Later(() =>
        {
            if (PhotonServer.Find(roomName) != null)
            {
                Host.Broadcast("OnPhotonCreateRoomFailed", null);
                return;
            }
            Room created = new Room
            {
                name = roomName,
                maxPlayers = roomOptions.maxPlayers,
                IsOpen = roomOptions.IsOpen,
                IsVisible = roomOptions.IsVisible,
                CustomProperties = roomOptions.CustomRoomProperties ?? new Hashtable(),
                lobbyProperties = roomOptions.CustomRoomPropertiesForLobby ?? new string[0]
            };
            PhotonServer.rooms.Add(created);
            Enter(created);
            Host.Broadcast("OnCreatedRoom", null);
            Host.Broadcast("OnJoinedRoom", null);
        });
        return true;
    }

    /// <summary>Joins an open room with space; a missing, closed or full room fails.</summary>
    public static bool JoinRoom(string roomName)
    {
        if (!CanEnterRoom("JoinRoom")) return false;
        Later(() =>
        {
            Room target = PhotonServer.Find(roomName);
            if (target == null || !target.IsOpen || (target.maxPlayers > 0 && target.players.Count >= target.maxPlayers))
            {
                Host.Broadcast("OnPhotonJoinRoomFailed", null);
                return;
            }
            Enter(target);
            Host.Broadcast("OnJoinedRoom", null);
            foreach (object[] call in target.buffer.ToArray()) Execute((int)call[0], (string)call[1], (object[])call[2]);
        });
        return true;
    }

    static bool CanEnterRoom(string call)
    {
        if (connected && room == null) return true;
        UnityEngine.Debug.LogError(call + " failed: the client must be connected and outside a room.");
        return false;
    }

    static void Enter(Room target)
    {
        localPlayer = new PhotonPlayer(++target.lastActor, localName);
        target.players.Add(localPlayer);
        target.playerCount = target.players.Count;
        if (target.master == null) target.master = localPlayer;
        room = target;
        inLobby = false;
    }

    /// <summary>Leaves the room (its networked objects are cleaned up here) and the server.</summary>
    public static void Disconnect()
    {
        Later(() =>
        {
            if (room != null)
            {
                PhotonServer.Leave(room, localPlayer);
                room = null;
                foreach (GameObject go in instantiated) UnityEngine.Object.Destroy(go);
                instantiated.Clear();
                Host.Broadcast("OnLeftRoom", null);
            }
            if (!connected) return;
            connected = false;
            inLobby = false;
            Host.Broadcast("OnDisconnectedFromPhoton", null);
        });
    }

    /// <summary>The round trip to the stand-in server in milliseconds (no network lies between them).</summary>
    public static int GetPing()
    {
        Stopwatch watch = Stopwatch.StartNew();
        PhotonServer.Find(room == null ? "" : room.name);
        return (int)watch.ElapsedMilliseconds;
    }

    /// <summary>Copies the prefab that Resources gives for the name, its views owned by the local player.</summary>
    public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, int group)
    {
        if (room == null)
        {
            UnityEngine.Debug.LogError("Failed to Instantiate prefab: " + prefabName + ". Client should be in a room.");
            return null;
        }
        GameObject prefab = Resources.Load<GameObject>(prefabName);
        if (prefab == null)
        {
            UnityEngine.Debug.LogError("Failed to Instantiate prefab: " + prefabName + ". Verify the Prefab is in a Resources folder.");
            return null;
        }
        GameObject go = UnityEngine.Object.Instantiate(prefab, position, rotation);
        foreach (PhotonView view in go.GetComponents<PhotonView>())
            view.viewID = localPlayer.ID * 1000 + ++lastViewId;
        instantiated.Add(go);
        return go;
    }

    /// <summary>Removes an object that Instantiate made, with the calls buffered for its view; any other is refused.</summary>
    public static void Destroy(GameObject targetGo)
    {
        if (!instantiated.Remove(targetGo))
        {
            UnityEngine.Debug.LogError("Failed to network-remove " + targetGo.name + ": it was not instantiated over the network.");
            return;
        }
        PhotonView view = targetGo.GetComponent<PhotonView>();
        if (view != null) RemoveRPCs(view);
        UnityEngine.Object.Destroy(targetGo);
    }

    /// <summary>Drops the calls buffered on the server for the view.</summary>
    public static void RemoveRPCs(PhotonView targetPhotonView)
    {
        if (room != null) room.buffer.RemoveAll(call => (int)call[0] == targetPhotonView.viewID);
    }

    internal static void RPC(PhotonView view, string methodName, PhotonTargets target, object[] parameters)
    {
        if (room == null)
        {
            UnityEngine.Debug.LogWarning("RPCs can only be sent in rooms. Call of \"" + methodName + "\" is not sent.");
            return;
        }
        if (target == PhotonTargets.AllBuffered) room.buffer.Add(new object[] { view.viewID, methodName, parameters });
        Execute(view, methodName, parameters);
    }

    static void Execute(int viewID, string methodName, object[] parameters)
    {
        foreach (PhotonView view in UnityEngine.Object.FindObjectsOfType<PhotonView>())
            if (view.viewID == viewID) Execute(view, methodName, parameters);
    }

    /// <summary>Runs the [PunRPC] method of that name whose parameters take the arguments, on the view's object.</summary>
    static void Execute(PhotonView view, string methodName, object[] parameters)
    {
        foreach (UnityEngine.MonoBehaviour mb in view.gameObject.GetComponents<UnityEngine.MonoBehaviour>())
            for (Type t = mb.GetType(); t != null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == methodName && m.IsDefined(typeof(PunRPC), false) && Takes(m, parameters))
                    {
                        try { m.Invoke(mb, parameters); }
                        catch (TargetInvocationException e) { UnityEngine.Debug.LogException(e.InnerException); }
                        return;
                    }
        UnityEngine.Debug.LogError("PhotonView with ID " + view.viewID + " has no method \"" + methodName + "\" marked with the [PunRPC] attribute that takes these arguments.");
    }

    static bool Takes(MethodInfo m, object[] parameters)
    {
        ParameterInfo[] wanted = m.GetParameters();
        if (wanted.Length != parameters.Length) return false;
        for (int i = 0; i < wanted.Length; i++)
            if (parameters[i] != null && !wanted[i].ParameterType.IsInstanceOfType(parameters[i])) return false;
        return true;
    }

    static void Later(Action callback) { pending.Add(callback); }

    /// <summary>Delivers what the server answered, at the start of the next frame, as PUN's dispatch does.</summary>
    static void Dispatch()
    {
        Action[] now = pending.ToArray();
        pending.Clear();
        foreach (Action callback in now) callback();
    }

    internal static void Reset()
    {
        pending.Clear();
        instantiated.Clear();
        PhotonServer.rooms.Clear();
        connected = false;
        inLobby = false;
        localName = "";
        localPlayer = null;
        lastViewId = 0;
        room = null;
    }
}

public class PhotonView : UnityEngine.MonoBehaviour
{
    /// <summary>Scene views get theirs in the scene; instantiated ones from PhotonNetwork.Instantiate.</summary>
    public int viewID;

    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        PhotonNetwork.RPC(this, methodName, target, parameters);
    }
}

namespace Photon
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
        public PhotonView photonView { get { return GetComponent<PhotonView>(); } }
    }
}

namespace Photon.Pun
{
    /// <summary>
    /// PUN 2 keeps its API in this namespace. Three of the game's scripts import it and use nothing of
    /// it (the game calls PUN's classic API); a namespace exists in a library only through a type.
    /// </summary>
    internal static class NamespaceMarker { }
}

namespace ExitGames.Client.Photon
{
    /// <summary>Photon's hashtable: a missing key reads as null.</summary>
    public class Hashtable : Dictionary<object, object>
    {
        public new object this[object key]
        {
            get
            {
                object value;
                return TryGetValue(key, out value) ? value : null;
            }
            set { base[key] = value; }
        }
    }
}
