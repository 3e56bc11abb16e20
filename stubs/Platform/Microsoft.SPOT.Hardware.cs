// Stand-in for the device's port drivers in Microsoft.SPOT.Hardware: the pin and channel names that
// the boards use, and a channel-based AnalogInput and PWM that keep plain state in place of the
// hardware, so that the example or a test can put a level on the inputs and read back the outputs.
using System;
using System.Collections.Generic;

namespace Microsoft.SPOT.Hardware
{
    public static class Cpu
    {
        public enum Pin
        {
            GPIO_NONE = -1,
            GPIO_Pin0 = 0,
            GPIO_Pin1 = 1,
            GPIO_Pin3 = 3,
            GPIO_Pin4 = 4,
            GPIO_Pin10 = 10,
            GPIO_Pin11 = 11,
            GPIO_Pin12 = 12,
        }

        public enum AnalogChannel
        {
            ANALOG_NONE = -1,
            ANALOG_0,
            ANALOG_1,
            ANALOG_2,
            ANALOG_3,
            ANALOG_4,
            ANALOG_5,
        }

        public enum PWMChannel
        {
            PWM_NONE = -1,
            PWM_0 = 0,
            PWM_2 = 2,
            PWM_3 = 3,
        }
    }

    public class AnalogInput
    {
        /// <summary>
        /// The level on every analog input of the device, as a proportion of full scale (0 to 1).
        /// </summary>
        public static double Level;

        public AnalogInput(Cpu.AnalogChannel channel)
        {
            if (channel == Cpu.AnalogChannel.ANALOG_NONE) throw new ArgumentException("no analog channel", nameof(channel));
        }

        public double Read()
        {
            return Level;
        }
    }

    public class PWM
    {
        /// <summary>
        /// The port last opened on each channel.
        /// </summary>
        public static readonly Dictionary<Cpu.PWMChannel, PWM> Ports = new Dictionary<Cpu.PWMChannel, PWM>();

        public PWM(Cpu.PWMChannel channel, double frequency_Hz, double dutyCycle, bool invert)
        {
            if (channel == Cpu.PWMChannel.PWM_NONE) throw new ArgumentException("no PWM channel", nameof(channel));
            Channel = channel;
            Invert = invert;
            Period = (uint)(1000000 / frequency_Hz);
            Duration = (uint)(Period * dutyCycle);
            Ports[channel] = this;
        }

        public Cpu.PWMChannel Channel { get; }

        public bool Invert { get; }

        /// <summary>
        /// Period and high time, in microseconds.
        /// </summary>
        public uint Period { get; set; }

        public uint Duration { get; set; }

        public bool Running { get; private set; }

        public void Start()
        {
            Running = true;
        }

        public void Stop()
        {
            Running = false;
        }

        public override string ToString()
        {
            return Channel + ": period " + Period + " us, high " + Duration + " us" + (Invert ? ", inverted" : "") + (Running ? ", running" : ", stopped");
        }
    }
}
