// Stand-in for the game's login and game servers. It keeps no game rules: it listens on 127.0.0.1,
// reads the client's frames through the game's own packet classes, factories and BaseType cipher,
// prints each request (name and fields), and answers with the replies a plain reply file lists for
// that request, under the request's sequence.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;

public class StandInServer
{
    public class Reply
    {
        public string Packet;
        public List<KeyValuePair<string, string>> Fields = new List<KeyValuePair<string, string>>();
        /// <summary>The request's fields this reply is for ("Request m_type=16 -> ..."); none: any request of the kind.</summary>
        public List<KeyValuePair<string, string>> When = new List<KeyValuePair<string, string>>();
    }

    readonly Dictionary<string, List<Reply>> m_Replies = new Dictionary<string, List<Reply>>();
    readonly PacketFactoryManager m_Factories = new PacketFactoryManager();
    readonly Dictionary<string, Type> m_PacketTypes = new Dictionary<string, Type>();
    TcpListener m_Listener;
    volatile bool m_Running;

    public int Port { get; private set; }
    public TextWriter Out = Console.Out;

    /// <summary>Every request printed, as "Name field=value ...", for whoever watches the server.</summary>
    public readonly List<string> Requests = new List<string>();

    public StandInServer(string replyText)
    {
        m_Factories.Init();
        foreach (Type t in typeof(Packet).Assembly.GetTypes())
        {
            if (t.IsSubclassOf(typeof(Packet)) && !t.IsAbstract) m_PacketTypes[t.Name] = t;
        }
        // One line per reply: "Request -> ReplyPacket Field=value Field=value"; a request may have several.
        // "Request field=value -> ..." answers only the requests with those fields; the others get the plain lines.
        foreach (string raw in replyText.Split('\n'))
        {
            string line = raw.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            int arrow = line.IndexOf("->");
            string[] parts = line.Substring(arrow + 2).Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            Reply reply = new Reply { Packet = parts[0] };
            for (int i = 1; i < parts.Length; i++)
            {
                int eq = parts[i].IndexOf('=');
                reply.Fields.Add(new KeyValuePair<string, string>(parts[i].Substring(0, eq), parts[i].Substring(eq + 1)));
            }
            string[] asked = line.Substring(0, arrow).Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            string request = asked[0];
            for (int i = 1; i < asked.Length; i++)
            {
                int eq = asked[i].IndexOf('=');
                reply.When.Add(new KeyValuePair<string, string>(asked[i].Substring(0, eq), asked[i].Substring(eq + 1)));
            }
            if (!m_Replies.ContainsKey(request)) m_Replies[request] = new List<Reply>();
            m_Replies[request].Add(reply);
        }
    }

    public void Start(int port)
    {
        m_Listener = new TcpListener(IPAddress.Loopback, port);
        m_Listener.Start();
        Port = ((IPEndPoint)m_Listener.LocalEndpoint).Port;
        m_Running = true;
        new Thread(AcceptLoop) { IsBackground = true }.Start();
    }

    public void Stop()
    {
        m_Running = false;
        m_Listener.Stop();
    }

    void AcceptLoop()
    {
        while (m_Running)
        {
            Socket client;
            try { client = m_Listener.AcceptSocket(); }
            catch (SocketException) { return; }
            catch (ObjectDisposedException) { return; }
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    void Serve(Socket client)
    {
        // The game's CSocket wraps the accepted socket, so its streams read and write it.
        CSocket sock = new CSocket();
        typeof(CSocket).GetField("m_SocketID", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(sock, client);
        typeof(CSocket).GetField("mState", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(sock, SocketState.StateConnected);
        sock.setNonBlocking(true);
        SocketInputStream input = new SocketInputStream(sock);
        SocketOutputStream output = new SocketOutputStream(sock);
        byte[] head = new byte[12];
        try
        {
            while (m_Running)
            {
                if (!client.Poll(100000, SelectMode.SelectRead)) continue;
                if (client.Available == 0 || input.Fill() < 0) break;
                while (input.Peek(head, 12))
                {
                    BaseType.ENCRYPT_HEAD(head, BaseType.CLIENT_TO_LOGIN_KEY);
                    ushort id = BitConverter.ToUInt16(head, 0);
                    ushort seq = BitConverter.ToUInt16(head, 6);
                    uint len = (uint)Packet.GET_PACKET_LEN(BitConverter.ToInt32(head, 8));
                    if (input.Length() < 12 + len) break;
                    Crypt(input.GetBuff(), input.GetBuffLen(), input.GetHead(), 12 + len, BaseType.CLIENT_TO_LOGIN_KEY);
                    Packet request = m_Factories.CreatePacket(id);
                    if (request == null)
                    {
                        Print("unknown packet " + id + " (" + len + " bytes)");
                        input.Skip(12 + len);
                        continue;
                    }
                    uint before = input.Length();
                    input.ReadPacket(request);
                    uint used = before - input.Length();
                    if (used < 12 + len) input.Skip(12 + len - used);
                    Print(Describe(request));
                    Answer(request, seq, output);
                    output.Flush();
                }
            }
        }
        catch (SocketException) { }
        catch (Exception e) { Print("stand-in error: " + e.Message); }
        client.Close();
    }

    static void Crypt(byte[] buff, uint buffLen, uint start, uint len, byte[] key)
    {
        uint top = buffLen - start;
        if (len <= top)
        {
            BaseType.ENCRYPT(buff, (int)start, (int)len, key, 0);
        }
        else
        {
            BaseType.ENCRYPT(buff, (int)start, (int)top, key, 0);
            BaseType.ENCRYPT(buff, 0, (int)(len - top), key, (int)top);
        }
    }

    void Answer(Packet request, ushort seq, SocketOutputStream output)
    {
        List<Reply> replies;
        if (!m_Replies.TryGetValue(request.GetType().Name, out replies)) return;
        List<Reply> matching = replies.FindAll(r => r.When.Count > 0 && r.When.TrueForAll(c => Show(request.GetType().GetField(c.Key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(request)) == c.Value));
        if (matching.Count == 0) matching = replies.FindAll(r => r.When.Count == 0);
        foreach (Reply r in matching)
        {
            Packet reply = (Packet)Activator.CreateInstance(m_PacketTypes[r.Packet]);
            foreach (KeyValuePair<string, string> f in r.Fields)
            {
                string value = f.Value.Replace("$PORT", Port.ToString());
                FieldInfo asked = value.StartsWith("$") ? request.GetType().GetField(value.Substring(1), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
                SetField(reply, f.Key, asked != null ? Show(asked.GetValue(request)) : value);
            }
            reply.SetPacketSequence(seq);
            Send(reply, output);
            Print("  -> " + Describe(reply));
        }
    }

    /// <summary>Writes a frame as the game server does: separator, then header and body encrypted together.</summary>
    public static void Send(Packet p, SocketOutputStream output)
    {
        output.Write(BaseType.PACK_COMPART, (uint)BaseType.PACK_COMPART_SIZE);
        uint start = output.GetTail();
        int packed = 0;
        Packet.SET_PACKET_INDEX(ref packed, p.GetPacketIndex());
        Packet.SET_PACKET_LEN(ref packed, (int)p.GetPacketSize());
        output.WriteUInt16(p.GetPacketID());
        output.WriteUInt32(0);
        output.WriteUInt16(p.GetPacketSequence());
        output.WriteInt32(packed);
        if (p is GCThroneInfo throne) WriteThrone(throne, output);
        else if (p is GCRetWorldMsg msgs) WriteWorldMsg(msgs, output);
        else p.Write(output);
        Crypt(output.GetBuffer(), output.GetBuffLen(), start, 12 + p.GetPacketSize(), BaseType.LOGIN_TO_CLIENT_KEY);
    }

    // The throne war's state and the world messages are packets the client only reads (their Write writes
    // nothing): their bodies are written here in the order their Read reads them.
    static void WriteThrone(GCThroneInfo t, SocketOutputStream o)
    {
        o.WriteUInt32(t.m_Round);
        o.WriteUInt32((uint)t.m_State);
        o.WriteUInt32(t.m_StateRemain);
        if (t.m_State < THRONEWAR_STATE_TYPE.THRONEWAR_STATE_VOLTING || t.m_State > THRONEWAR_STATE_TYPE.THRONEWAR_STATE_PASSED) return;
        t.m_King.Write(o);
        if (t.m_State == THRONEWAR_STATE_TYPE.THRONEWAR_STATE_VOLTING) return;
        o.WriteUInt8(t.m_AssignmentCount);
        for (int i = 0; i < t.m_AssignmentCount; i++) t.m_Assignments[i].Write(o);
        o.WriteUInt8(t.m_GiftCount);
        for (int i = 0; i < t.m_GiftCount; i++) t.m_Gifts[i].Write(o);
        t.m_Mine.Write(o);
    }

    static void WriteWorldMsg(GCRetWorldMsg w, SocketOutputStream o)
    {
        o.WriteUInt8(w.GetType());
        o.WriteUInt8(w.GetMsgNum());
        for (int i = 0; i < w.GetMsgNum(); i++)
        {
            WORLD_MSG_INFO m = w.GetMsgArray()[i];
            o.WriteUInt8(m.m_Type);
            o.WriteUInt8(m.m_bRead);
            o.WriteInt64(m.m_Guid);
            o.WriteUInt8(m.m_NameLen);
            o.Write(m.m_Name, m.m_NameLen);
            o.WriteUInt8(m.m_GuildBriefLen);
            o.Write(m.m_GuildBriefName, m.m_GuildBriefLen);
            o.WriteUInt32(m.m_Time);
            o.WriteUInt8(m.m_Level);
            o.WriteUInt8(m.m_Icon);
            o.WriteUInt8(m.m_IconCase);
            o.WriteUInt8(m.m_MsgLen);
            o.Write(m.m_Msg, m.m_MsgLen);
        }
    }

    void Print(string line)
    {
        lock (Requests)
        {
            if (!line.StartsWith("  ")) Requests.Add(line);
            Out.WriteLine(line);
        }
    }

    /// <summary>"Name field=value ...": the packet's own fields, texts shown as text.</summary>
    public static string Describe(object o)
    {
        StringBuilder sb = new StringBuilder(o.GetType().Name);
        foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        {
            sb.Append(' ').Append(f.Name).Append('=').Append(Show(f.GetValue(o)));
        }
        return sb.ToString();
    }

    static string Show(object v)
    {
        if (v == null) return "null";
        byte[] bytes = v as byte[];
        if (bytes != null)
        {
            int n = Array.IndexOf(bytes, (byte)0);
            return "\"" + Encoding.UTF8.GetString(bytes, 0, n < 0 ? bytes.Length : n) + "\"";
        }
        if (v is Array)
        {
            List<string> items = new List<string>();
            foreach (object e in (Array)v) if (e != null) items.Add(Show(e));
            return "[" + string.Join(", ", items) + "]";
        }
        if (v is System.Collections.IList)
        {
            List<string> items = new List<string>();
            foreach (object e in (System.Collections.IList)v) items.Add(Show(e));
            return "[" + string.Join(", ", items) + "]";
        }
        Type t = v.GetType();
        if (t.IsPrimitive || t.IsEnum || v is string) return v.ToString();
        return "{" + Describe(v).Substring(t.Name.Length).Trim() + "}";
    }

    /// <summary>
    /// Sets a reply field by its setter (Result=0 calls SetResult) or, for a path such as
    /// MailList.m_aMail[0].m_Text, through the getter and public fields it names.
    /// </summary>
    public static void SetField(object target, string path, string value)
    {
        string[] steps = path.Split('.');
        if (steps.Length == 1)
        {
            foreach (MethodInfo m in target.GetType().GetMethods())
            {
                if (m.Name.Equals("Set" + path, StringComparison.OrdinalIgnoreCase) && m.GetParameters().Length == 1)
                {
                    m.Invoke(target, new[] { Convert(value, m.GetParameters()[0].ParameterType) });
                    return;
                }
            }
        }
        SetPath(target, steps, 0, value);
    }

    // Sets the step's member of cur and returns cur, so a struct on the way is written back.
    static object SetPath(object cur, string[] steps, int i, string value)
    {
        string name = steps[i];
        int index = -1;
        int br = name.IndexOf('[');
        if (br >= 0)
        {
            index = int.Parse(name.Substring(br + 1, name.Length - br - 2));
            name = name.Substring(0, br);
        }
        bool last = i == steps.Length - 1;
        FieldInfo f = cur.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        object next = f != null ? f.GetValue(cur) : cur.GetType().GetMethod("Get" + name, Type.EmptyTypes).Invoke(cur, null);
        if (index < 0)
        {
            next = last ? Convert(value, f.FieldType, next) : SetPath(next, steps, i + 1, value);
            if (f != null) f.SetValue(cur, next);
            return cur;
        }
        Array arr = (Array)next ?? Array.CreateInstance(f.FieldType.GetElementType(), 0);   // an array the packet makes only on reading
        Type et = arr.GetType().GetElementType();
        if (index >= arr.Length)
        {
            Array grown = Array.CreateInstance(et, index + 1);
            Array.Copy(arr, grown, arr.Length);
            f.SetValue(cur, grown);
            arr = grown;
        }
        object item = arr.GetValue(index) ?? Activator.CreateInstance(et);
        arr.SetValue(last ? Convert(value, et) : SetPath(item, steps, i + 1, value), index);
        return cur;
    }

    // A text into a fixed-size slot (a name's byte[ROLE_NAME_MAX_LEN + 1]) fills it, padded with NULs,
    // since the packet writes the whole slot; an empty slot takes the text as it is.
    static object Convert(string value, Type t, object slot = null)
    {
        if (t == typeof(byte[]))
        {
            byte[] text = Encoding.UTF8.GetBytes(value);
            byte[] fixedSlot = slot as byte[];
            if (fixedSlot == null || fixedSlot.Length < text.Length) return text;
            byte[] padded = new byte[fixedSlot.Length];
            text.CopyTo(padded, 0);
            return padded;
        }
        if (t.IsEnum) return Enum.Parse(t, value);
        return System.Convert.ChangeType(value, t);
    }
}
