using System.Text;

/// <summary>
/// Byte strings on native buffers for the tests: each char of the text is one byte (0 to 255).
/// </summary>
internal static unsafe class Native
{
    internal static sbyte* Put(sbyte* buffer, string text)
    {
        for (int i = 0; i < text.Length; i++)
        {
            buffer[i] = (sbyte)text[i];
        }
        buffer[text.Length] = 0;
        return buffer;
    }

    internal static string Get(sbyte* text)
    {
        var result = new StringBuilder();
        for (; *text != 0; text++)
        {
            result.Append((char)(byte)*text);
        }
        return result.ToString();
    }
}
