/*
 * Maps the shield's three sockets and their pins 3 to 9 onto microcontroller pins, serial port
 * names, and analog and PWM channels. It also reports which type letters each socket supports.
 * AnalogIn and PWMOut call the static GetAnalog and GetPWM from Init, and the provider factories
 * create those objects. Unmapped combinations return the NONE values, "N/A" or false.
 */
using Microsoft.SPOT.Hardware;
using Gadgeteer;

namespace SecretLabs.NETMF.Hardware
{
	class NetduinoShieldBase : Board
	{
		// Microcontroller port pins, numbered 16 per port
		private static class Pin
		{
			public const Cpu.Pin PA0 = (Cpu.Pin)0;
			public const Cpu.Pin PA1 = (Cpu.Pin)1;
			public const Cpu.Pin PA2 = (Cpu.Pin)2;
			public const Cpu.Pin PA3 = (Cpu.Pin)3;
			public const Cpu.Pin PA6 = (Cpu.Pin)6;
			/// <summary>
			/// Port B starts at 16, so PB8 is 16 + 8 = 24, and port C starts at 32.
			/// </summary>
			public const Cpu.Pin PB8 = (Cpu.Pin)24;
			public const Cpu.Pin PB9 = (Cpu.Pin)25;
			public const Cpu.Pin PB10 = (Cpu.Pin)26;
			public const Cpu.Pin PB12 = (Cpu.Pin)28;
			public const Cpu.Pin PB13 = (Cpu.Pin)29;
			public const Cpu.Pin PB14 = (Cpu.Pin)30;
			public const Cpu.Pin PB15 = (Cpu.Pin)31;
			public const Cpu.Pin PC0 = (Cpu.Pin)32;
			public const Cpu.Pin PC1 = (Cpu.Pin)33;
			public const Cpu.Pin PC2 = (Cpu.Pin)34;
			public const Cpu.Pin PC3 = (Cpu.Pin)35;
			public const Cpu.Pin PC4 = (Cpu.Pin)36;
			public const Cpu.Pin PC5 = (Cpu.Pin)37;
			public const Cpu.Pin PC6 = (Cpu.Pin)38;
			public const Cpu.Pin PC7 = (Cpu.Pin)39;
		}

		/// <summary>
		/// Assigns one instance to the inherited Hardware member the first time the class is used.
		/// </summary>
		static NetduinoShieldBase()
		{
			Hardware = new NetduinoShieldBase();
		}

		// Overridden Methods

		public override Cpu.Pin GetPin(int socket, int pin)
		{
			// Socket 2 has no pin 7, so GetPin(2, 7) falls through to GPIO_NONE, as any unknown
			// socket or pin does.
			if (socket == 1)
			{
				if (pin == 3)
					return Pin.PB12;
				else if (pin == 4)
					return Pin.PC6;
				else if (pin == 5)
					return Pin.PC7;
				else if (pin == 6)
					return Pin.PB9;
				else if (pin == 7)
					return Pin.PB15;
				else if (pin == 8)
					return Pin.PB14;
				else if (pin == 9)
					return Pin.PB13;

			}
			else if (socket == 2)
			{
				if (pin == 3)
					return Pin.PC0;
				else if (pin == 4)
					return Pin.PC1;
				else if (pin == 5)
					return Pin.PC2;
				else if (pin == 6)
					return Pin.PC3;
				else if (pin == 8)
					return Pin.PC4;
				else if (pin == 9)
					return Pin.PC5;

			}
			else if (socket == 3)
			{
				if (pin == 3)
					return Pin.PA1;
				else if (pin == 4)
					return Pin.PA2;
				else if (pin == 5)
					return Pin.PA3;
				else if (pin == 6)
					return Pin.PA0;
				else if (pin == 7)
					return Pin.PB8;
				else if (pin == 8)
					return Pin.PA6;
				else if (pin == 9)
					return Pin.PB10;
			}


			return Cpu.Pin.GPIO_NONE;
		}

		public override string GetSerial(int socket)
		{
			// Only sockets 1 and 3 have serial ports, and these are the same sockets that report
			// 'U' support.
			if (socket == 1) 
				return "COM1";
			else if (socket == 3)
				return "COM2";
			return "N/A";
		}

		public override bool GetSupported(int socket, char type)
		{
			// Any letter not listed for a socket, and any socket other than 1 to 3, yields false.
			if (socket == 1)
			{
				if (type == 'S') return true;
				if (type == 'U') return true;
				if (type == 'X') return true;
				if (type == 'Y') return true;
			}
			else if (socket == 2)
			{
				if (type == 'A') return true;
				if (type == 'I') return true;
				if (type == 'X') return true;
			}
			else if (socket == 3)
			{
				if (type == 'P') return true;
				if (type == 'U') return true;
				if (type == 'X') return true;
				if (type == 'Y') return true;
			}
			return false;
		}

		public override AnalogInProvider GetAnalogInProvider(int socket, int pin)
		{
			// Each call builds a new provider and runs Init before returning it, so callers never
			// see the null port that the constructor leaves.
			AnalogIn a = new AnalogIn();
			a.Init(socket, pin);
			return a;
		}

		public override PWMOutProvider GetPWMOutProvider(int socket, int pin)
		{
			var p = new PWMOut();
			p.Init(socket, pin);
			return p;
		}

		public static Cpu.AnalogChannel GetAnalog(int socket, int pin)
		{
			// Analog channels exist only on socket 2 and follow its GetPin order, so pin 8 maps to
			// ANALOG_4 and pin 9 to ANALOG_5.
			if (socket == 2)
			{
				if (pin == 3)
					return Cpu.AnalogChannel.ANALOG_0;
				else if (pin == 4)
					return Cpu.AnalogChannel.ANALOG_1;
				else if (pin == 5)
					return Cpu.AnalogChannel.ANALOG_2;
				else if (pin == 6)
					return Cpu.AnalogChannel.ANALOG_3;
				else if (pin == 8)
					return Cpu.AnalogChannel.ANALOG_4;
				else if (pin == 9)
					return Cpu.AnalogChannel.ANALOG_5;
			}
			return Cpu.AnalogChannel.ANALOG_NONE;
		}

		public static Cpu.PWMChannel GetPWM(int socket, int pin)
		{
			if (socket == 3)
			{
				// Only socket 3 pins 7 to 9 carry PWM, and PWM_1 is not assigned to any pin.
				if (pin == 7)
					return Cpu.PWMChannel.PWM_0;
				else if (pin == 8)
					return Cpu.PWMChannel.PWM_2;
				else if (pin == 9)
					return Cpu.PWMChannel.PWM_3;
			}



			return Cpu.PWMChannel.PWM_NONE;
		}
	}
}
