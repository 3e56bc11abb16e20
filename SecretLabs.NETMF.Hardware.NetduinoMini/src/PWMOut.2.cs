/*
 * Drives one PWM pin for the Gadgeteer layer. It keeps the last requested period and high time in
 * microseconds, so toggling Active can restore them. Init must run before Active or SetPulse
 * touches the port.
 */
namespace SecretLabs.NETMF.Hardware {
    public class PWMOut : Gadgeteer.PWMOutProvider {
        private PWM _port;
        private bool _active;
        private uint _period_microsec;
        private uint _duration_microsec;
        public override bool Active {
            get {
                return _active;
            }
            set {
                _active = value;
                if (value) {
                    _port.SetPulse(_period_microsec, _duration_microsec);
                }
                else {
                    // Switching off zeroes the duty cycle but keeps the stored pulse, so setting
                    // Active back to true resumes it.
                    _port.SetDutyCycle(0);
                }
            }
        }
        public override void Init(int socket, int pin) {
            _port = new PWM(Gadgeteer.Board.Hardware.GetPin(socket, pin));
        }
        public override void Set(int frequency, byte dutyCycle) {
            float T_ns = (1.0f / frequency) * 1e9f;
            // dutyCycle is read as a percentage. For example, 1000 Hz at 25 gives a 1,000,000 ns
            // period and 250,000 ns high.
            float H_ns = T_ns * dutyCycle / 100;
            SetPulse((uint)T_ns, (uint)H_ns);
        }
        public override void SetPulse(uint period_ns, uint highTime_ns) {
            // Integer division drops the sub-microsecond remainder, so 1500 ns is stored as 1.
            _period_microsec = period_ns / 1000;
            _duration_microsec = highTime_ns / 1000;
            if (_active) {
                _port.SetPulse(_period_microsec, _duration_microsec);
            }
        }
    }
}
