/*
 * Adapts one analog input pin to the Gadgeteer provider interface. Init must run first, because
 * both read methods use the port it creates.
 */
namespace SecretLabs.NETMF.Hardware {
    public class AnalogIn : Gadgeteer.AnalogInProvider {
        private AnalogInput _port;
        private bool _active;
        public override void Init(int socket, int pin) {
            _port = new AnalogInput(Gadgeteer.Board.Hardware.GetPin(socket, pin));
            _port.SetRange(0, 1024);
        }
        public override double ReadProportion() {
            // SetRange makes raw reads span 0 to 1024, so a reading of 512 yields 0.5 and
            // ReadVoltage then gives 1.65.
            return _port.Read() / 1024.0;
        }
        public override double ReadVoltage() {
            return ReadProportion() * 3.3;
        }
        public override bool Active {
            get {
                return _active;
            }
            set {
                _active = value;
            }
        }
    }
}
