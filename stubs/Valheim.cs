// Stand-in for Valheim, BepInEx and Unity, and the host that starts the plugin:
// stubs <plugin.dll> <local player id> <tombstone owner id>...
using System;
using System.Reflection;

namespace UnityEngine
{
    public class Debug
    {
        /// <summary>
        /// Prints to standard error, unlike Unity, which writes to its console and log.
        /// </summary>
        public static void Log(object message) => Console.Error.WriteLine(message);
    }
}

namespace BepInEx
{
    public class BaseUnityPlugin;

    public class BepInPlugin(string guid, string name, string version) : Attribute;

    public class BepInProcess(string processName) : Attribute;
}

public class MessageHud
{
    public enum MessageType
    {
        Center
    }
}

public class Player
{
    public static Player m_localPlayer;
    public long m_playerID;

    public void Message(MessageHud.MessageType type, string text) => Console.WriteLine(text);
}

public class TombStone
{
    public long m_ownerID;

    public bool IsOwner() => m_ownerID == Player.m_localPlayer.m_playerID;

    public bool Interact()
    {
        Console.WriteLine("Tombstone " + m_ownerID + " opened");
        return true;
    }
}

class Host
{
    static void Main(string[] args)
    {
        var plugin = Array.Find(Assembly.LoadFrom(args[0]).GetTypes(), t => t.IsSubclassOf(typeof(BepInEx.BaseUnityPlugin)));
        // Awake runs before Player.m_localPlayer is assigned.
        plugin.GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Activator.CreateInstance(plugin), null);
        Player.m_localPlayer = new Player { m_playerID = long.Parse(args[1]) };
        foreach (var owner in args[2..])
        {
            new TombStone { m_ownerID = long.Parse(owner) }.Interact();
        }
    }
}
