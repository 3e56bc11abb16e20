/*
 * Drives one PWM pin. It stores the requested period and high time in microseconds and sends them
 * to the hardware only while Active is true. Turning Active off sets the duty cycle to zero but
 * keeps the stored pulse, so turning it back on restores that pulse. Init must run before Active
 * or SetPulse touches the port.
 */
using Gadgeteer;
using Microsoft.SPOT.Hardware;
using SecretLabs.NETMF.Hardware;

namespace SecretLabs.NETMF.Hardware
{
    public class PWMOut : PWMOutProvider
    {
        PWM _port;
        bool _active;
        uint _period_microsec;
        uint _duration_microsec;

        public override bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                _active = value;
                if (value == true)
                    _port.SetPulse(_period_microsec, _duration_microsec);
                else
                    _port.SetDutyCycle(0);
            }
        }

        public PWMOut()
        {
            _port = null;
            _active = false;
            _period_microsec = 0;
            _duration_microsec = 0;
        }

        public override void Init(int socket, int pin)
        {
            _port = new PWM(Board.Hardware.GetPin(socket, pin));
        }

        public override void Set(int frequency, byte dutyCycle)
        {
            // The period is worked out in nanoseconds. For example, 1000 Hz gives 1e6 ns, and a
            // dutyCycle of 25 then gives a 250000 ns high time.
            float period = (float)(1.0 / frequency * 1e9);
            // The duty cycle is a percentage, so 50 gives half the period.
            float highTime = period * dutyCycle / 100;

            SetPulse((uint)period, (uint)highTime);
        }

        public override void SetPulse(uint period_ns, uint highTime_ns)
        {
            // Integer division drops any part below a microsecond, so a 1500 ns period is stored
            // as 1.
            _period_microsec = period_ns / 1000;
            _duration_microsec = highTime_ns / 1000;

            if (_active == true)
            {
                _port.SetPulse(_period_microsec, _duration_microsec);
            }
        }
    }
}
