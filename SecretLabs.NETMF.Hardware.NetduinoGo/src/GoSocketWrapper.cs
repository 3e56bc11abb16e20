/*
 * Claims the GoBus socket with the given number, reads its physical pins, then powers it off and
 * on with 100 ms pauses; GetPin maps board pin numbers onto those pins.
 */
namespace SecretLabs.NETMF.Hardware {
    using Pin = Microsoft.SPOT.Hardware.Cpu.Pin;
    using GoBus;
    using System.Threading;

    internal partial class GoSocketWrapper : GoModule {

        private GoSocket _socket;

        private Pin[] _pins;

        public GoSocketWrapper(int socket) {

            _socket = (GoSocket)socket;

            base.BindSocket(_socket);

            base.SetSocketPowerState(false);

            _socket.GetPhysicalResources(ref _pins);

            Thread.Sleep(100);

            base.SetSocketPowerState(true);

            Thread.Sleep(100);

        }

        public Pin GetPin(int pin) {

            // Pin 3 maps to array index 0, so pin 9 gives index 6.
            return this._pins[pin - 3];

        }
    }
}
