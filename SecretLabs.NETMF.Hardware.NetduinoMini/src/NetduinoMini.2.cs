/*
 * Maps Gadgeteer socket and pin numbers to this board's CPU pins, and reports which interface
 * letters and serial port each of its three sockets offers. The static constructor installs an
 * instance as Gadgeteer.Board.Hardware. The AnalogIn and PWMOut providers query that shared
 * instance through GetPin when their Init runs. Each factory method creates a provider and calls
 * Init before returning it, so callers get a port already bound to its pin.
 */
using Microsoft.SPOT.Hardware;
namespace SecretLabs.NETMF.Hardware {
    internal class NetduinoMini : Gadgeteer.Board {
        /// <summary>
        /// Runs once, before the class is first used.
        /// </summary>
        static NetduinoMini() {
            Gadgeteer.Board.Hardware = new NetduinoMini();
        }
        public override Cpu.Pin GetPin(int socket, int pin) {
            if (socket == 1) {
                //Socket 1 (S, U)
                switch (pin) {
                    case 4: return Cpu.Pin.GPIO_Pin1;
                    case 5: return Cpu.Pin.GPIO_Pin0;
                    case 7: return (Cpu.Pin)17;
                    case 8: return (Cpu.Pin)16;
                    case 9: return (Cpu.Pin)18;
                }
            }
            else if (socket == 2) {
                //Socket 2 (I)
                switch (pin) {
                    case 3: return Cpu.Pin.GPIO_Pin12;
                    case 6: return (Cpu.Pin)62;
                    case 8: return Cpu.Pin.GPIO_Pin10;
                    case 9: return Cpu.Pin.GPIO_Pin11;
                }
            }
            else if (socket == 3) {
                //Socket 3 (A, P, X, Y)
                switch (pin) {
                    case 3: return (Cpu.Pin)59;
                    case 4: return (Cpu.Pin)60;
                    case 5: return (Cpu.Pin)61;
                    case 6: return (Cpu.Pin)51;
                    case 7: return (Cpu.Pin)52;
                    case 8: return (Cpu.Pin)53;
                    case 9: return (Cpu.Pin)54;
                }
            }
            // Any socket other than 1 to 3, or a pin not listed for its socket, falls through to
            // here; for example, socket 2 with pin 4 returns GPIO_NONE.
            return Cpu.Pin.GPIO_NONE;
        }
        public override string GetSerial(int socket) {
            if (socket == 1) {
                return "COM1";
            }
            // Only socket 1 has a serial port, and every other socket gets the string "N/A".
            return "N/A";
        }
        /// <summary>
        /// The letters accepted for each socket match the comments in GetPin, and an unknown socket
        /// or letter gives false.
        /// </summary>
        public override bool GetSupported(int socket, char type) {
            if (socket == 1) {
                if (type == 'S' ||
                    type == 'U') {
                    return true;
                }
            }
            else if (socket == 2) {
                if (type == 'I') {
                    return true;
                }
            }
            else if (socket == 3) {
                if (type == 'A' ||
                    type == 'P' ||
                    type == 'X' ||
                    type == 'Y') {
                    return true;
                }
            }
            return false;
        }
        public override Gadgeteer.AnalogInProvider GetAnalogInProvider(int socket, int pin) {
            // Nothing here checks GetSupported first, so an unmapped socket or pin reaches the
            // port as GPIO_NONE through Init.
            Gadgeteer.AnalogInProvider result = new AnalogIn();
            result.Init(socket, pin);
            return result;
        }
        public override Gadgeteer.PWMOutProvider GetPWMOutProvider(int socket, int pin) {
            Gadgeteer.PWMOutProvider result = new PWMOut();
            result.Init(socket, pin);
            return result;
        }
    }
}
