/*
 * Wraps one analog input pin, found through the board's socket and pin map in Init, and reports
 * its reading as a fraction or as a voltage. Init must run first, since the port starts null.
 */
using Microsoft.SPOT;
using Microsoft.SPOT.Hardware;
using Gadgeteer;

namespace SecretLabs.NETMF.Hardware
{
    public class AnalogIn : AnalogInProvider
    {
        AnalogInput _port;
        bool _active;

        public override bool Active
        {
            get { return _active; }
            set { _active = value; }
        }

        public AnalogIn()
        {
            _port = null;
        }

        public override void Init(int socket, int pin)
        {
            _port = new AnalogInput(Board.Hardware.GetPin(socket, pin));
            _port.SetRange(0, 1024);
        }

        public override double ReadProportion()
        {
            // Init sets the range to 0 to 1024, so a raw 512 gives 0.5, which ReadVoltage turns
            // into 1.65.
            return _port.Read() / 1024.0;
        }

        public override double ReadVoltage()
        {
            return ReadProportion() * 3.3;
        }
    }
}
