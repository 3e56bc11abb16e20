/*
 * Registers one board instance with Gadgeteer when the type loads and answers pin, serial-port and
 * support queries by socket number, creating a GoSocketWrapper for sockets 1–8 on first use.
 */
namespace SecretLabs.NETMF.Hardware {
    using Gadgeteer;
    using Pin = Microsoft.SPOT.Hardware.Cpu.Pin;

    internal partial class NetduinoGo : Board {

        private GoSocketWrapper[] _wrappers;

        static NetduinoGo() {

            Board.Hardware = new NetduinoGo();

        }

        public NetduinoGo() {

            _wrappers = new GoSocketWrapper[8];

        }

        private void _ActivateSocket(int socket) {

            // Socket 1 uses slot 0, and each socket is wrapped, and so power-cycled, only on its
            // first request.
            if (_wrappers[socket - 1] == null) _wrappers[socket - 1] = new GoSocketWrapper(socket);

        }

        public override Pin GetPin(int socket, int pin) {

            _ActivateSocket(socket);

            // Only pins 3–9 come from the socket; any other pin gives GPIO_NONE.
            if (pin > 2 && pin < 10)

                return _wrappers[socket - 1].GetPin(pin);

            return Pin.GPIO_NONE;

        }

        public override string GetSerial(int socket) {

            _ActivateSocket(socket);

            // Sockets 1–4 share COM1 and sockets 5–8 share COM2.
            if (socket > 0 && socket < 5) return "COM1";

            if (socket > 4 && socket < 9) return "COM2";

            return "N/A";

        }

        /// <summary>
        /// The socket number is not checked here.
        /// </summary>
        public override bool GetSupported(int socket, char type) {

            if (type == 'S')

                return true;

            if (type == 'U')

                return true;

            if (type == 'X')

                return true;

            if (type == 'Y')

                return true;

            return false;

        }

    }
}
