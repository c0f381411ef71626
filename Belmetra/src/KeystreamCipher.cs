/// <summary>
/// Transforms data in place and returns the same array; the key must have at least 3 bytes. Each
/// byte is XORed with key[1], with the previous input byte plus 3, and with a keystream byte. The
/// keystream comes from a linear congruential state seeded from key[0], key[2] and the length, and
/// each state step supplies two bytes.
/// </summary>
internal static class KeystreamCipher
{
    public static byte[] ApplyKeystream(byte[] key, byte[] data)
    {
        byte keyByte = key[1];
        int length = data.Length;
        byte previous = ((byte)((length + 11) ^ (keyByte + 7)));
        uint state = ((uint)key[0] | ((uint)key[2]) << 8) + (uint)(previous << 3);
        ushort bits = 0;
        for (int index = 0;index < length; index++)
        {
            if ((index & 1) == 0)
            {
                state = (state * 214013u + 2531011u);
                bits = ((ushort)(state >> 16));
            }
            byte streamByte = ((byte)bits);
            bits = (ushort)(bits >> 8);
            byte original = data[index];
            data[index] = ((byte)((original ^ keyByte ^ previous + 3) ^ streamByte));
            previous = original;
        }
        return data;
    }
}
