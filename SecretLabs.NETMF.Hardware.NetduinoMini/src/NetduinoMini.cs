/*
 * Maps this board's numbered sockets and pins to processor pins, to serial port names and to
 * supported feature letters, and builds analog and PWM providers. The static constructor installs
 * an instance as Board.Hardware. AnalogIn.Init and PWMOut.Init call GetPin through Board.Hardware
 * to resolve their socket and pin. The two provider factories create a provider and call Init on
 * it before returning it.
 */
using Microsoft.SPOT;
using Microsoft.SPOT.Hardware;
using Gadgeteer;

namespace SecretLabs.NETMF.Hardware
{
    class NetduinoMini : Board
    {
        /// <summary>
        /// A static constructor runs once, before the class is first used, so Board.Hardware is
        /// only assigned after something touches NetduinoMini.
        /// </summary>
        static NetduinoMini()
        {
            Board.Hardware = new NetduinoMini();
        }

        public override Cpu.Pin GetPin(int socket, int pin)
        {
            if (socket == 1)
            {
                if (pin == 4) return Cpu.Pin.GPIO_Pin1;
                if (pin == 5) return Cpu.Pin.GPIO_Pin0;

                if (pin == 7) return (Cpu.Pin)17;
                if (pin == 8) return (Cpu.Pin)16;
                if (pin == 9) return (Cpu.Pin)18;
            }
            else if (socket == 2)
            {
                if (pin == 3) return Cpu.Pin.GPIO_Pin12;
                if (pin == 6) return (Cpu.Pin)62;
                if (pin == 8) return Cpu.Pin.GPIO_Pin10;
                if (pin == 9) return Cpu.Pin.GPIO_Pin11;
            }
            else if (socket == 3)
            {
                if (pin == 3) return (Cpu.Pin)59;
                if (pin == 4) return (Cpu.Pin)60;
                if (pin == 5) return (Cpu.Pin)61;

                if (pin == 6) return (Cpu.Pin)51;
                if (pin == 7) return (Cpu.Pin)52;
                if (pin == 8) return (Cpu.Pin)53;
                if (pin == 9) return (Cpu.Pin)54;
            }

            // Any socket or pin not listed above falls through to here. For example, socket 2 pin
            // 4 and every pin of socket 4 give GPIO_NONE.
            return Cpu.Pin.GPIO_NONE;
        }

        public override string GetSerial(int socket)
        {
            if (socket == 1) return "COM1";

            // Only socket 1 has a serial port. Every other socket gets the text N/A, not null.
            return "N/A";
        }

        /// <summary>
        /// Checks a socket and a single feature letter against the lists below. Socket 3 accepts
        /// four letters, and any unknown socket or letter gives false.
        /// </summary>
        public override bool GetSupported(int socket, char type)
        {
            if (socket == 1)
            {
                if (type == 'S') return true;
                if (type == 'U') return true;
            }
            else if (socket == 2)
            {
                if (type == 'I') return true;
            }
            else if (socket == 3)
            {
                if (type == 'A') return true;
                if (type == 'P') return true;

                if (type == 'X') return true;
                if (type == 'Y') return true;
            }

            return false;
        }

        /// <summary>
        /// The provider comes back already initialised, so the caller can read from it at once.
        /// </summary>
        public override AnalogInProvider GetAnalogInProvider(int socket, int pin)
        {
            var port = new AnalogIn();
            port.Init(socket, pin);
            return port;
        }

        public override PWMOutProvider GetPWMOutProvider(int socket, int pin)
        {
            var port = new PWMOut();
            port.Init(socket, pin);
            return port;
        }
    }
}
