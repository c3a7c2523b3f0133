/*
 * Checks the CCrypt routines on stack buffers: a CRC that can be fed in pieces through a running
 * value, a byte-sum checksum, a repeating-key XOR that undoes itself, and a text decoder that
 * reverses an XOR plus a position-dependent offset.
 */
using DialogEditor;
using Xunit;
using static Native;

public unsafe class CryptTests
{
    private const uint XorAfterEachByte = 3523407757U;

    [Fact]
    public void Crypt_ChecksumsAndCipher()
    {
        CCrypt crypt;
        CCrypt* c = Module1.CryptCtor(&crypt);
        byte* data = stackalloc byte[] { 1, 2, 250 };
        Assert.Equal(0x77073096U ^ XorAfterEachByte, Module1.Crc32(c, data, 1));
        // The checksum is the sum of the bytes: 1 + 2 + 250 = 253.
        Assert.Equal(253U, Module1.CheckSum(c, data, 3));
        sbyte* text = stackalloc sbyte[8], key = stackalloc sbyte[4];
        Module1.XorCrypt(c, Put(text, "hello"), 5, Put(key, "ab"), 2);
        Assert.Equal((sbyte)('h' ^ 'a'), text[0]);
        Assert.Equal((sbyte)('e' ^ 'b'), text[1]);
        Module1.XorCrypt(c, text, 5, key, 2);
        Assert.Equal("hello", Get(text));
        for (uint i = 0; i < 5; i++)
        {
            // Builds the encoded form that XorDecryptText reverses. Each byte is XORed with the
            // key byte at i % 2, then (i+5)*i*5 is added, with wrap in sbyte. For example, i = 1
            // adds 30 and i = 4 adds 180.
            text[i] = (sbyte)((text[i] ^ key[i % 2]) + (i + 5) * i * 5);
        }
        Module1.XorDecryptText(c, text, 5, key, 2);
        Assert.Equal("hello", Get(text));
    }

    [Fact]
    public void Crc32_FedInChunksGivesTheWholeChecksum()
    {
        CCrypt crypt;
        CCrypt* c = Module1.CryptCtor(&crypt);
        byte* data = stackalloc byte[] { 7, 0, 255, 42, 9 };
        uint whole = Module1.Crc32(c, data, 5);
        uint crc = Module1.Crc32(c, data, 2);
        // The last argument carries the CRC of the first two bytes, so this call continues it over
        // the remaining three.
        Module1.Crc32(c, data + 2, 3, &crc);
        Assert.Equal(whole, crc);
        Assert.Equal(0U, Module1.Crc32(c, data, 0));
    }

    [Fact]
    public void XorDecryptText_LeavesBytesThatWouldDecodeOutsideThePrintableRanges()
    {
        CCrypt crypt;
        sbyte* text = stackalloc sbyte[4], key = stackalloc sbyte[2];
        key[0] = 0;
        text[0] = 1;
        // The offsets 30 and 70 are (i+5)*i*5 for i = 1 and 2. The zero key byte leaves the XOR
        // step without effect.
        text[1] = unchecked((sbyte)(0xC1 + 30));
        text[2] = unchecked((sbyte)('A' + 70));
        text[3] = 0;
        Module1.XorDecryptText(&crypt, text, 3, key, 1);
        Assert.Equal(1, text[0]);
        Assert.Equal(unchecked((sbyte)0xC1), text[1]);
        Assert.Equal((sbyte)'A', text[2]);
    }
}
