/*
 * Prints four fields of a class-of-device number given as the first argument or a default, each
 * isolated by masking with a constant and shifting right by its offset.
 */
using System;
using dorlevia;

// Prints the fields of a Bluetooth class-of-device number, e.g. 0x5A020C.
class Program
{
    static void Main(string[] args)
    {
        string text = args.Length > 0 ? args[0] : "0x5A020C";
        // Only a lowercase "0x" prefix means hex, which Convert.ToUInt32 accepts with base 16;
        // other text must be decimal or uint.Parse throws.
        uint cod = text.StartsWith("0x") ? Convert.ToUInt32(text, 16) : uint.Parse(text);

        Console.WriteLine("format  {0}", (cod & dorleviaCODs.COD_FORMAT_MASK) >> dorleviaCODs.COD_FORMAT_BIT_OFFSET);
        Console.WriteLine("minor   {0}", (cod & dorleviaCODs.COD_MINOR_MASK) >> dorleviaCODs.COD_MINOR_BIT_OFFSET);
        Console.WriteLine("major   {0}", (cod & dorleviaCODs.COD_MAJOR_MASK) >> dorleviaCODs.COD_MAJOR_BIT_OFFSET);
        Console.WriteLine("service 0x{0:X}", (cod & dorleviaCODs.COD_SERVICE_MASK) >> dorleviaCODs.COD_SERVICE_BIT_OFFSET);
    }
}
