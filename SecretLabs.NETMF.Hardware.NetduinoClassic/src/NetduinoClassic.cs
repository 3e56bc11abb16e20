/*
 * Describes the board's three sockets to the Gadgeteer layer: which processor pin backs each
 * socket pin, which serial port a socket has, and which type letters a socket reports. The static
 * constructor puts one instance into Board.Hardware. The analog and PWM providers call GetPin
 * through Board.Hardware in their Init methods. The two factory methods build a provider and call
 * its Init at once, so the provider they return is already bound to a port.
 */
using Microsoft.SPOT.Hardware;
using System.Runtime.CompilerServices;
using Gadgeteer;
using SMarsX = SecretLabs.NETMF.Hardware;
namespace SecretLabs.NETMF.Hardware
{
    internal class NetduinoClassic : Gadgeteer.Board {
        /// <summary>
        /// This runs once, before NetduinoClassic is first used, so Board.Hardware is set only
        /// after something touches this class.
        /// </summary>
        static NetduinoClassic() {
            Board.Hardware = new NetduinoClassic();
        }

        /// <summary>
        /// Maps a socket number from 1 to 3 and a pin number to a processor pin; other sockets and
        /// unlisted pins, such as socket 2 pin 7, fall through to GPIO_NONE.
        /// </summary>
        public override Microsoft.SPOT.Hardware.Cpu.Pin GetPin(int socket, int pin) {
            if(socket == 1)
            {
                if(pin == 3) return Microsoft.SPOT.Hardware.Cpu.Pin.GPIO_Pin12;
                if(pin == 4) return (Microsoft.SPOT.Hardware.Cpu.Pin)28;
                if(pin == 5) return (Microsoft.SPOT.Hardware.Cpu.Pin)27;
                if(pin == 6) return (Microsoft.SPOT.Hardware.Cpu.Pin)52;
                if(pin == 7) return (Microsoft.SPOT.Hardware.Cpu.Pin)17;
                if(pin == 8) return (Microsoft.SPOT.Hardware.Cpu.Pin)16;
                if(pin == 9) return (Microsoft.SPOT.Hardware.Cpu.Pin)18;
            }
            else if(socket == 2)
            {
                if(pin == 3) return (Microsoft.SPOT.Hardware.Cpu.Pin)59;
                if(pin == 4) return (Microsoft.SPOT.Hardware.Cpu.Pin)60;
                if(pin == 5) return (Microsoft.SPOT.Hardware.Cpu.Pin)61;
                if(pin == 6) return (Microsoft.SPOT.Hardware.Cpu.Pin)62;
                if(pin == 8) return Microsoft.SPOT.Hardware.Cpu.Pin.GPIO_Pin10;
                if(pin == 9) return Microsoft.SPOT.Hardware.Cpu.Pin.GPIO_Pin11;
            }
            else if(socket == 3)
            {
                if(pin == 3) return Microsoft.SPOT.Hardware.Cpu.Pin.GPIO_Pin3;
                if(pin == 4) return Microsoft.SPOT.Hardware.Cpu.Pin.GPIO_Pin1;
                if(pin == 5) return Microsoft.SPOT.Hardware.Cpu.Pin.GPIO_Pin0;
                if(pin == 6) return Microsoft.SPOT.Hardware.Cpu.Pin.GPIO_Pin4;
                if(pin == 7) return (Microsoft.SPOT.Hardware.Cpu.Pin)51;
                if(pin == 8) return (Microsoft.SPOT.Hardware.Cpu.Pin)53;
                if(pin == 9) return (Microsoft.SPOT.Hardware.Cpu.Pin)54;
            }

            // Any socket or pin not mapped above gets GPIO_NONE, the "no pin" value.
            return Microsoft.SPOT.Hardware.Cpu.Pin.GPIO_NONE;
        }

        /// <summary>
        /// Only sockets 1 and 3 have a serial port; socket 2 or any other number returns the string
        /// "N/A", not null.
        /// </summary>
        public override string GetSerial(int socket) {
            if(socket == 1) return "COM1";
            if(socket == 3) return "COM2";

            return "N/A";
        }

        /// <summary>
        /// Matching is case-sensitive, so 'x' on socket 1 returns false, and any letter on an
        /// unknown socket also returns false.
        /// </summary>
        public override bool GetSupported(int socket, char type) {
            if(socket == 1)
            {
                if(type == 'S') return true;
                if(type == 'U') return true;
                if(type == 'X') return true;
                if(type == 'Y') return true;
            }
            else if(socket == 2)
            {
                if(type == 'A') return true;
                if(type == 'I') return true;
                if(type == 'X') return true;
            }
            else if(socket == 3)
            {
                if(type == 'P') return true;
                if(type == 'U') return true;
                if(type == 'X') return true;
                if(type == 'Y') return true;
            }

            return false;
        }

        public override Gadgeteer.AnalogInProvider GetAnalogInProvider(int socket, int pin) {
            // Each call builds a new provider, so two calls for the same pin return two separate
            // port objects.
            Gadgeteer.AnalogInProvider provider = new SMarsX.AnalogIn();
            provider.Init(socket, pin);

            return provider;
        }

        public override Gadgeteer.PWMOutProvider GetPWMOutProvider(int socket, int pin) {
            Gadgeteer.PWMOutProvider provider = new SMarsX.PWMOut();
            provider.Init(socket, pin);

            return provider;
        }
    }
}
