/*
 * Converts each text table under src into a binary table beside it, stopping with exit code 1 at
 * the first table that fails. Tables written before a failure stay on disk. For each table, Layout
 * first probes the class's load() to learn where every row byte lands. Build then parses each text
 * line into a fresh instance, packs it through that map and checks it by reading it back. Flatten
 * is the shared yardstick for both the probing and the check.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using RESINFO;

/// <summary>
/// Writes each StreamingAssets/src/&lt;Table&gt;.txt (one row per line, "field=value" pairs split by
/// ';', '#' starts a comment line) as StreamingAssets/&lt;Table&gt;.bytes: the TResHeadAll header
/// (magic, version, row size, row count as little-endian int32), then the rows in the resource
/// form that the table class's own load() reads. The layout is learnt from load() itself: each
/// byte of a row is set alone and the field byte it lands in is noted; every written row is read
/// back through load() and compared.
/// </summary>
static class TableTool
{
    static int Main(string[] args)
    {
        // With no argument, the root is four directories above the executable's folder.
        string root = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "../../../..");
        string srcDir = Path.Combine(root, "src");
        foreach (string txt in Directory.GetFiles(srcDir, "*.txt"))
        {
            string table = Path.GetFileNameWithoutExtension(txt);
            // The table class is looked up by file name in the assembly that holds ItemData, so
            // the text file's name must match the class name exactly.
            Type type = typeof(ItemData).Assembly.GetType("RESINFO." + table);
            if (type == null)
            {
                Console.Error.WriteLine(table + ": no table class RESINFO." + table);
                return 1;
            }
            try
            {
                byte[] data = Build(type, File.ReadAllLines(txt));
                File.WriteAllBytes(Path.Combine(root, table + ".bytes"), data);
                Console.WriteLine(table + ".bytes: " + data.Length + " bytes");
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(table + ": " + e.Message);
                return 1;
            }
        }
        return 0;
    }

    static byte[] Build(Type type, string[] lines)
    {
        // The map is learnt once per table, before any row is parsed.
        int[] perm = Layout(type);
        List<byte[]> rows = new List<byte[]>();
        for (int n = 0; n < lines.Length; n++)
        {
            string line = lines[n].Trim();
            if (line.Length == 0 || line.StartsWith("#"))
                continue;
            // Fields missing from the line keep the values the class's constructor gives them.
            tsf4g_csharp_interface row = (tsf4g_csharp_interface)Activator.CreateInstance(type);
            foreach (string pair in line.Split(';'))
            {
                if (pair.Trim().Length == 0)
                    continue;
                // Only the first '=' splits a pair, so a value may itself contain '='.
                int eq = pair.IndexOf('=');
                if (eq < 0)
                    throw new Exception("line " + (n + 1) + ": no '=' in \"" + pair + "\"");
                Set(row, pair.Substring(0, eq).Trim(), pair.Substring(eq + 1).Trim(), n + 1);
            }
            byte[] flat = Flatten(row);
            byte[] bytes = new byte[perm.Length];
            // Byte k of the stored row copies the field byte it is read into; for example, if
            // perm[0] is 3, row byte 0 takes flattened byte 3.
            for (int k = 0; k < perm.Length; k++)
                bytes[k] = flat[perm[k]];
            byte[] back = Flatten(Load(type, bytes));
            // Only field bytes named in perm are compared, so fields that load() never fills are
            // not checked.
            for (int k = 0; k < perm.Length; k++)
                if (back[perm[k]] != flat[perm[k]])
                    throw new Exception("line " + (n + 1) + ": the row does not read back equal");
            rows.Add(bytes);
        }
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        // BinaryWriter writes little-endian, matching the header form the reader expects; the
        // version is fixed at 1.
        w.Write(TResHeadAll.MAGIC);
        w.Write(1);
        w.Write(perm.Length);
        w.Write(rows.Count);
        foreach (byte[] r in rows)
            w.Write(r);
        return ms.ToArray();
    }

    /// <summary>perm[k] = the flattened field byte that byte k of a resource row is read into.</summary>
    static int[] Layout(Type type)
    {
        // load() is given a 64 KiB zero buffer and reports how many bytes one row consumed; that
        // count becomes the row size.
        int size = LoadSize(type, new byte[1 << 16]);
        byte[] baseFlat = Flatten(Load(type, new byte[size]));
        int[] perm = new int[size];
        for (int k = 0; k < size; k++)
        {
            byte[] probe = new byte[size];
            // Setting one byte to 1 on a zero row shows which field byte it feeds. For example, a
            // big-endian int32 field read from row bytes 0-3 flattens to 00 00 00 01 when byte 0
            // is 1, so perm[0] = 3.
            probe[k] = 1;
            byte[] flat = Flatten(Load(type, probe));
            perm[k] = -1;
            for (int p = 0; p < flat.Length; p++)
            {
                if (flat[p] == baseFlat[p])
                    continue;
                // A second changed byte, or a change to a value other than 1, means the row byte
                // is scaled, split or reinterpreted, so a plain byte copy could not reproduce it.
                if (perm[k] >= 0 || flat[p] != 1)
                    throw new Exception("byte " + k + " of a row does not land in one field byte");
                perm[k] = p;
            }
            if (perm[k] < 0)
                throw new Exception("byte " + k + " of a row is read into no field");
        }
        return perm;
    }

    static int LoadSize(Type type, byte[] bytes)
    {
        tsf4g_csharp_interface row = (tsf4g_csharp_interface)Activator.CreateInstance(type);
        int used = 0;
        // The error code is not checked here; only the consumed length is used.
        row.load(ref bytes, bytes.Length, ref used, 0);
        return used;
    }

    static object Load(Type type, byte[] bytes)
    {
        tsf4g_csharp_interface row = (tsf4g_csharp_interface)Activator.CreateInstance(type);
        int used = 0;
        if (row.load(ref bytes, bytes.Length, ref used, 0) != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            throw new Exception("load failed");
        return row;
    }

    /// <summary>The row's field values as bytes, fields in declaration order, numbers little-endian.</summary>
    static byte[] Flatten(object row)
    {
        List<byte> list = new List<byte>();
        Flatten(row, list);
        return list.ToArray();
    }

    static void Flatten(object row, List<byte> list)
    {
        foreach (FieldInfo f in row.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            object v = f.GetValue(row);
            if (v is byte[])
                list.AddRange((byte[])v);
            else if (v is Array)
                foreach (object e in (Array)v)
                    Flatten(e, list);
            else if (v is float)
                list.AddRange(BitConverter.GetBytes((float)v));
            else if (v is sbyte || v is byte)
                list.Add(Convert.ToByte((int)Convert.ToInt64(v) & 0xff));
            else if (v is short || v is ushort)
                list.AddRange(BitConverter.GetBytes((ushort)(Convert.ToInt64(v) & 0xffff)));
            else if (v is int || v is uint)
                list.AddRange(BitConverter.GetBytes((uint)(Convert.ToInt64(v) & 0xffffffff)));
            else
                list.AddRange(BitConverter.GetBytes(Convert.ToInt64(v)));
        }
    }

    static void Set(object row, string name, string value, int line)
    {
        FieldInfo f = row.GetType().GetField(name);
        if (f == null)
            throw new Exception("line " + line + ": no field " + name);
        if (f.FieldType == typeof(byte[]))
        {
            byte[] slot = (byte[])f.GetValue(row);
            byte[] text = Encoding.UTF8.GetBytes(value);
            // The text must leave at least one zero byte in the slot; for example, a 32-byte slot
            // holds at most 31 UTF-8 bytes.
            if (text.Length >= slot.Length)
                throw new Exception("line " + line + ": " + name + " is longer than " + (slot.Length - 1) + " bytes");
            // Clearing first zeroes whatever an earlier pair for the same field left behind.
            Array.Clear(slot, 0, slot.Length);
            Array.Copy(text, slot, text.Length);
        }
        else
        {
            // The invariant culture makes "1.5" parse with a dot; text that does not convert
            // throws, and Main reports the exception's message.
            f.SetValue(row, Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture));
        }
    }
}
