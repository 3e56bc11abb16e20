// The host's part, and no more: loads the board named first, lets its static constructor register
// it as Board.Hardware, then asks Board.Hardware for what the arguments name.
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using Gadgeteer;
using Microsoft.SPOT.Hardware;

class Program
{
    /// <summary>
    /// Returns 2 for bad usage, 1 when the board has no provider of the asked kind, and 0
    /// otherwise.
    /// </summary>
    static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: BOARD SOCKET... | BOARD analog SOCKET PIN LEVEL | BOARD pwm SOCKET PIN FREQUENCY DUTY");
            return 2;
        }
        string name = "SecretLabs.NETMF.Hardware." + args[0];
        // The type and its assembly share one name, so an argument of NetduinoGo loads
        // SecretLabs.NETMF.Hardware.NetduinoGo from the assembly of that name. Running its static
        // constructor sets Board.Hardware, and an unknown board throws here.
        RuntimeHelpers.RunClassConstructor(Type.GetType(name + ", " + name, true).TypeHandle);
        Board board = Board.Hardware;

        if (args[1] == "analog")
        {
            // The level must be set before the read. It is parsed with the invariant culture so
            // that "0.25" reads the same in every locale.
            AnalogInput.Level = double.Parse(args[4], CultureInfo.InvariantCulture);
            AnalogInProvider input = board.GetAnalogInProvider(int.Parse(args[2]), int.Parse(args[3]));
            // Null comes from a board that keeps Board's default GetAnalogInProvider.
            if (input == null)
            {
                Console.WriteLine(args[0] + " has no analog input provider");
                return 1;
            }
            Console.WriteLine("proportion " + input.ReadProportion() + ", voltage " + input.ReadVoltage() + " V");
        }
        else if (args[1] == "pwm")
        {
            PWMOutProvider output = board.GetPWMOutProvider(int.Parse(args[2]), int.Parse(args[3]));
            if (output == null)
            {
                Console.WriteLine(args[0] + " has no PWM output provider");
                return 1;
            }
            // The output is activated before Set so that the timing reaches the port at once,
            // including on boards that hold the pulse back while inactive.
            output.Active = true;
            output.Set(int.Parse(args[4]), byte.Parse(args[5]));
            PrintPorts("active");
            // When inactive, a pin-based port keeps its period but has zero high time, while a
            // channel-based port is stopped.
            output.Active = false;
            PrintPorts("inactive");
        }
        else
        {
            for (int i = 1; i < args.Length; i++)
            {
                int socket = int.Parse(args[i]);
                string types = "", pins = "";
                // Collects every letter from A to Z that the socket reports as supported.
                for (char type = 'A'; type <= 'Z'; type++)
                    if (board.GetSupported(socket, type)) types += type;
                for (int pin = 3; pin <= 9; pin++)
                {
                    Cpu.Pin cpuPin = board.GetPin(socket, pin);
                    // Unmapped pins print as "none" rather than -1.
                    pins += " " + (cpuPin == Cpu.Pin.GPIO_NONE ? "none" : ((int)cpuPin).ToString());
                }
                Console.WriteLine("socket " + socket + ": types " + types + ", serial " + board.GetSerial(socket) + ", pins 3-9:" + pins);
            }
        }
        return 0;
    }

    // What each open PWM port outputs, on the device's pin-based and channel-based drivers.
    static void PrintPorts(string state)
    {
        foreach (var port in SecretLabs.NETMF.Hardware.PWM.Ports.Values) Console.WriteLine(state + ": " + port);
        foreach (var port in Microsoft.SPOT.Hardware.PWM.Ports.Values) Console.WriteLine(state + ": " + port);
    }
}
