/*
 * Wraps a NETMF AnalogInput on the channel that the shield board maps for a socket pin. It returns
 * readings either as a proportion or scaled to volts. Init must run before any read, because the
 * constructor leaves the port null.
 */
using Gadgeteer;
using Microsoft.SPOT.Hardware;
using SecretLabs.NETMF.Hardware;
namespace SecretLabs.NETMF.Hardware
{
	public class AnalogIn : AnalogInProvider
	{
		private AnalogInput _port;

		// Overridden Methods

		public override void Init(int socket, int pin)
		{
			_port = new AnalogInput(NetduinoShieldBase.GetAnalog(socket, pin));
		}

		public override double ReadProportion()
		{
			return _port.Read();
		}

		public override double ReadVoltage()
		{
			// A proportion of 0.5 becomes 1.65 V, since the 3.3 V scale is fixed here.
			return ReadProportion() * 3.3;
		}

		// Overridden Properties

		public override bool Active { get; set; }

		// Constructors

		public AnalogIn()
		{
			_port = null;
		}

	}
}
