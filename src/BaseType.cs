/// <summary>
/// Frame separator and cipher of the game protocol. ENCRYPT xors each byte with the key byte at its
/// offset from the frame start (keyOffset for a piece split at the ring end), so the same call
/// encrypts and decrypts and a split frame gives the same bytes as a whole one.
/// </summary>
public static class BaseType
{
    public static readonly byte[] PACK_COMPART = { 0x24, 0xE7, 0x5A, 0xC3 };
    public const int PACK_COMPART_SIZE = 4;

    public static readonly byte[] CLIENT_TO_LOGIN_KEY = { 0x3A, 0x91, 0x5C, 0xE2, 0x07, 0x6D, 0xB4, 0x28, 0xF1, 0x4E, 0x83, 0x19, 0xC7, 0x62, 0x0B, 0xD5 };
    public static readonly byte[] LOGIN_TO_CLIENT_KEY = { 0x8E, 0x17, 0xA3, 0x4B, 0xD9, 0x30, 0x6F, 0xC2, 0x55, 0xBA, 0x09, 0x74, 0xE8, 0x1D, 0x96, 0x2F };

    public static void ENCRYPT(byte[] buf, int offset, int len, byte[] key, int keyOffset)
    {
        for (int i = 0; i < len; i++)
        {
            buf[offset + i] ^= key[(keyOffset + i) % key.Length];
        }
    }

    public static void ENCRYPT_HEAD(byte[] head, byte[] key)
    {
        ENCRYPT(head, 0, 12, key, 0);
    }
}
