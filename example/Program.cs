using System;
using System.IO;
using System.Runtime.InteropServices;
using DialogEditor;

/// <summary>
/// Loads a settings file into the module's settings buffer, as the editor does, and prints one
/// key's value, that value as a number, and the file's CRC.
/// </summary>
internal static unsafe class Program
{
    private static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: ./example.sh SETTINGS_FILE KEY");
            return 2;
        }
        byte[] text = File.ReadAllBytes(args[0]);
        Module1.Buffer = (sbyte*)Marshal.AllocHGlobal(text.Length + 1);
        Marshal.Copy(text, 0, (IntPtr)Module1.Buffer, text.Length);
        Module1.Buffer[text.Length] = 0;
        Module1.BufferLen = (uint)text.Length;

        sbyte* key = (sbyte*)Marshal.StringToHGlobalAnsi(args[1]);
        sbyte* value = (sbyte*)Marshal.AllocHGlobal(text.Length + 16);
        bool found = Module1.GetStr(key, (sbyte*)Marshal.StringToHGlobalAnsi("(none)"), value);
        Console.WriteLine($"{args[1]} = {new string(value)}{(found ? "" : " (not found: default)")}");
        Console.WriteLine($"{args[1]} as a number = {Module1.GetInt(key, -1)}");

        CCrypt crypt;
        Module1.CryptCtor(&crypt);
        fixed (byte* data = text)
        {
            Console.WriteLine($"CRC of {args[0]} = {Module1.Crc32(&crypt, data, (uint)text.Length):X8}");
        }
        return 0;
    }
}
