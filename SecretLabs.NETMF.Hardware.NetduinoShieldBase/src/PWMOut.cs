/*
 * Drives the PWM channel that the shield board maps for a socket pin, and Init must create the
 * port before Set, SetPulse or Active is used. Setting Active starts or stops the output. Set
 * converts a frequency and a percent duty into nanosecond times, and SetPulse passes them to the
 * port in microseconds.
 */
using Gadgeteer;
using Microsoft.SPOT.Hardware;
using SecretLabs.NETMF.Hardware;

namespace SecretLabs.NETMF.Hardware
{
	public class PWMOut : PWMOutProvider
	{
		private PWM _port;
		private bool _Active;

		// Overriden Properties

		public override bool Active
		{
			get
			{
				return _Active;
			}
			set
			{
				_Active = value;
				if (value) _port.Start();
				else _port.Stop();
			}
		}


		// Overridden Methods

		public override void Init(int socket, int pin)
		{
			_port = new PWM(NetduinoShieldBase.GetPWM(socket, pin), 100, 1, false);
		}

		public override void Set(int frequency, byte dutyCycle)
		{
			float period_ns = 1f / frequency * 1000000000;
			// For example, Set(1000, 25) gives a 1,000,000 ns period and a 250,000 ns high time,
			// so Duration becomes 250 and Period becomes 1000.
			float highTime_ns = period_ns * dutyCycle / 100;
			SetPulse((uint)period_ns, (uint)highTime_ns);
		}

		public override void SetPulse(uint period_ns, uint highTime_ns)
		{
			_port.Duration = highTime_ns / 1000;
			_port.Period = period_ns / 1000;
		}

		// Constructors


		public PWMOut()
		{
			_port = null;
			_Active = false;
		}
	}
}
