/*
 * Reads an analog pin on a board socket and scales the raw value to a 0–1 proportion and to volts;
 * Init must run first, since both read methods use the port it creates.
 */
using Microsoft.SPOT.Hardware;
using SecretLabs.NETMF.Hardware;

namespace SecretLabs.NETMF.Hardware
{
    public partial class AnalogIn : Gadgeteer.AnalogInProvider {
        private AnalogInput _port;
        private bool _active;

        public override bool Active { get { return _active; } set { _active = value; } }

        public override void Init(int socket, int pin) {
            _port = new AnalogInput(Gadgeteer.Board.Hardware.GetPin(socket, pin));
            _port.SetRange(0, 1024);
        }

        public override double ReadProportion() {
            return _port.Read() / 1024.0;
        }

        public override double ReadVoltage() {
            // For example, a raw reading of 512 gives a proportion of 0.5, which becomes 1.65
            // volts.
            return ReadProportion() * 3.3;
        }
    }
}
