// Stand-in for the device's pin-based port drivers that NetduinoClassic and NetduinoMini use: an
// AnalogInput and a PWM on a processor pin, keeping plain state in place of the hardware. The
// analog level is the one the example or a test puts on Microsoft.SPOT.Hardware.AnalogInput.Level.
using System;
using System.Collections.Generic;
using Microsoft.SPOT.Hardware;

namespace SecretLabs.NETMF.Hardware
{
    public class AnalogInput
    {
        // A 10-bit converter's raw range until SetRange replaces it.
        private int _min = 0, _max = 1023;

        public AnalogInput(Cpu.Pin pin)
        {
            if (pin == Cpu.Pin.GPIO_NONE) throw new ArgumentException("no pin", nameof(pin));
        }

        public void SetRange(int min, int max)
        {
            _min = min;
            _max = max;
        }

        public int Read()
        {
            return (int)(_min + Microsoft.SPOT.Hardware.AnalogInput.Level * (_max - _min));
        }
    }

    public class PWM
    {
        /// <summary>
        /// The port last opened on each pin.
        /// </summary>
        public static readonly Dictionary<Cpu.Pin, PWM> Ports = new Dictionary<Cpu.Pin, PWM>();

        public PWM(Cpu.Pin pin)
        {
            if (pin == Cpu.Pin.GPIO_NONE) throw new ArgumentException("no pin", nameof(pin));
            Pin = pin;
            Ports[pin] = this;
        }

        public Cpu.Pin Pin { get; }

        /// <summary>
        /// Period and high time, in microseconds.
        /// </summary>
        public uint Period { get; private set; }

        public uint Duration { get; private set; }

        public void SetPulse(uint period, uint duration)
        {
            Period = period;
            Duration = duration;
        }

        /// <summary>
        /// The duty cycle is a percentage of the period.
        /// </summary>
        public void SetDutyCycle(uint dutyCycle)
        {
            Duration = Period * dutyCycle / 100;
        }

        public override string ToString()
        {
            return "pin " + (int)Pin + ": period " + Period + " us, high " + Duration + " us";
        }
    }
}
