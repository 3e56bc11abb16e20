/*
 * Drives a PWM pin and keeps the last requested period and high time in microseconds. It sends
 * them to the port only while Active is true, and switching Active off sets the duty cycle to
 * zero.
 */
using Microsoft.SPOT.Hardware;
using SecretLabs.NETMF.Hardware;

namespace SecretLabs.NETMF.Hardware
{
    public partial class PWMOut : Gadgeteer.PWMOutProvider {
        private PWM _port;
        private bool _active;
        private uint _period_microsec;
        private uint _duration_microsec;

        public override bool Active {
            get { return _active; }
            set { _active = value; if(value) _port.SetPulse(_period_microsec, _duration_microsec); else _port.SetDutyCycle(0); }
        }

        public override void Init(int socket, int pin) {
            _port = new PWM(Gadgeteer.Board.Hardware.GetPin(socket, pin));
        }
        
        public override void Set(int frequency, byte dutyCycle) {
            // For example, 1000 Hz at 25 gives a period of 1,000,000 ns and a high time of 250,000
            // ns.
            float period = (1.0F / frequency) * 1000000000.0F;
            float highTime = period * dutyCycle / 100;

            SetPulse((uint)period, (uint)highTime);
        }

        public override void SetPulse(uint period_ns, uint highTime_ns) {
            // Integer division drops anything below a microsecond, so 1,500,999 ns becomes 1500
            // µs.
            _period_microsec = period_ns / 1000;
            _duration_microsec = highTime_ns / 1000;

            if(_active) _port.SetPulse(_period_microsec, _duration_microsec);
        }
    }
}
