using System;
using System.Collections.Generic;

/// <summary>
/// The receive table: packet ID to factory. Init registers every PacketFactory class of the game.
/// </summary>
public class PacketFactoryManager
{
    Dictionary<ushort, PacketFactory> m_Factories = new Dictionary<ushort, PacketFactory>();

    public void Init()
    {
        foreach (Type t in typeof(PacketFactory).Assembly.GetTypes())
        {
            if (t.IsSubclassOf(typeof(PacketFactory)) && !t.IsAbstract)
            {
                AddFactory((PacketFactory)Activator.CreateInstance(t));
            }
        }
    }

    public void AddFactory(PacketFactory pFactory)
    {
        ushort id = pFactory.GetPacketID();
        if (m_Factories.ContainsKey(id))
        {
            Logger.LogError("Packet factory " + pFactory.GetType().Name + " repeats ID " + id);
            return;
        }
        m_Factories[id] = pFactory;
    }

    public Packet CreatePacket(ushort packetID)
    {
        PacketFactory pFactory;
        if (!m_Factories.TryGetValue(packetID, out pFactory))
        {
            return null;
        }
        return pFactory.CreatePacket();
    }

    public uint GetPacketMaxSize(ushort packetID)
    {
        PacketFactory pFactory;
        if (!m_Factories.TryGetValue(packetID, out pFactory))
        {
            return 0;
        }
        return pFactory.GetPacketMaxSize();
    }

    /// <summary>Packets are not pooled: a handled packet is left to the garbage collector.</summary>
    public void RemovePacket(Packet pPacket)
    {
    }
}
