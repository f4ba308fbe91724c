using System.Text;

/// <summary>
/// Conversions between the protocol's and tables' zero-terminated UTF-8 byte arrays and strings.
/// </summary>
public static class StringUtility
{
    public static string UTF8BytesToString(ref byte[] bytes)
    {
        if (bytes == null)
            return string.Empty;
        int len = System.Array.IndexOf(bytes, (byte)0);
        if (len < 0)
            len = bytes.Length;
        return Encoding.UTF8.GetString(bytes, 0, len);
    }

    public static byte[] StringToUTF8Bytes(string str)
    {
        return Encoding.UTF8.GetBytes(str ?? string.Empty);
    }

    /// <summary>Copies the string into a fixed buffer, cut to leave room for the terminating zero.</summary>
    public static void StringToUTF8Bytes(string str, ref byte[] buffer)
    {
        byte[] src = StringToUTF8Bytes(str);
        System.Array.Clear(buffer, 0, buffer.Length);
        System.Array.Copy(src, buffer, System.Math.Min(src.Length, buffer.Length - 1));
    }

    public static string ConvertSecToTime(int seconds)
    {
        return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds / 60 % 60, seconds % 60);
    }
}
