/*
 * Every query goes through one ClientControl, and the ACPINotify handler is attached only after
 * the reads, so events raised earlier are not printed; Console.ReadLine then keeps Main running
 * while the handler prints.
 */
using System;
using Control.Generic;

// Reads the controller's identity and a few values, then prints its events until Enter.
class Program
{
    static void Main()
    {
        var client = new ClientControl();
        Console.WriteLine("EC version   {0}", client.GetECVersion());
        Console.WriteLine("BIOS version {0}", client.GetBiosVersion());
        Console.WriteLine("Project      {0}", client.GetProjectName());
        Console.WriteLine("Keypad id    0x{0:X2}", client.GetKeypadId());
        Console.WriteLine("LUX          {0}", client.GetCurrentLUX());
        // Battery index 1; the tests expect 0 for indexes outside 1 and 2.
        Console.WriteLine("Battery FCC  {0}", client.GetBatteryFCC(1));

        client.ACPINotify += (sender, e) => Console.WriteLine("Event {0} 0x{1:X}", e.Type, e.Event);
        Console.WriteLine("Press Enter to exit.");
        Console.ReadLine();
    }
}
