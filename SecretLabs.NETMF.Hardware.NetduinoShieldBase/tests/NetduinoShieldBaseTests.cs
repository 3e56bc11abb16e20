/*
 * Checks NetduinoShieldBase through Board.Hardware and through its static GetAnalog and GetPWM
 * lookups. These map a socket pin to an analog or PWM channel, or to the NONE value where the pin
 * has none. Outputs land on the channel-based port kept in Microsoft.SPOT.Hardware.PWM.Ports.
 */
using System;
using System.Runtime.CompilerServices;
using Gadgeteer;
using Microsoft.SPOT.Hardware;
using Xunit;
using ShieldBase = SecretLabs.NETMF.Hardware.NetduinoShieldBase;

public class NetduinoShieldBaseTests
{
    public NetduinoShieldBaseTests()
    {
        RuntimeHelpers.RunClassConstructor(typeof(ShieldBase).TypeHandle);
    }

    [Fact]
    public void MapsSocketsToPinsSerialPortsTypesAndChannels()
    {
        Board board = Board.Hardware;
        Assert.Equal((Cpu.Pin)28, board.GetPin(1, 3));
        Assert.Equal((Cpu.Pin)6, board.GetPin(3, 8));
        Assert.Equal(Cpu.Pin.GPIO_NONE, board.GetPin(2, 7));
        Assert.Equal(new[] { "COM1", "N/A", "COM2" }, new[] { board.GetSerial(1), board.GetSerial(2), board.GetSerial(3) });
        Assert.Equal(new[] { "SUXY", "AIX", "PUXY", "" }, new[] { BoardTypes.Of(1), BoardTypes.Of(2), BoardTypes.Of(3), BoardTypes.Of(4) });
        Assert.Equal(Cpu.AnalogChannel.ANALOG_5, ShieldBase.GetAnalog(2, 9));
        // Only some pins carry channels. Socket 2 pin 9 is analog but pin 7 is not, and socket 3
        // has PWM_2 on pin 8 but nothing on pin 3.
        Assert.Equal(Cpu.AnalogChannel.ANALOG_NONE, ShieldBase.GetAnalog(2, 7));
        Assert.Equal(Cpu.AnalogChannel.ANALOG_NONE, ShieldBase.GetAnalog(3, 3));
        Assert.Equal(Cpu.PWMChannel.PWM_2, ShieldBase.GetPWM(3, 8));
        Assert.Equal(Cpu.PWMChannel.PWM_NONE, ShieldBase.GetPWM(3, 3));
        Assert.Equal(Cpu.PWMChannel.PWM_NONE, ShieldBase.GetPWM(1, 7));
    }

    [Fact]
    public void AnalogInputReadsTheLevelOnItsChannel()
    {
        AnalogInput.Level = 0.3;
        AnalogInProvider input = Board.Hardware.GetAnalogInProvider(2, 3);
        Assert.Equal(0.3, input.ReadProportion());
        // A level of 0.3 of 3.3 V gives 0.99 V.
        Assert.Equal(0.99, input.ReadVoltage(), 9);
        Assert.Throws<ArgumentException>(() => Board.Hardware.GetAnalogInProvider(1, 3));
    }

    [Fact]
    public void PwmOpensAt100HzAndTakesItsTimingInMicroseconds()
    {
        PWMOutProvider output = Board.Hardware.GetPWMOutProvider(3, 8);
        PWM port = PWM.Ports[Cpu.PWMChannel.PWM_2];
        // Getting the provider already opens the port. At 100 Hz that is a 10000 us period, high
        // for all 10000 us, neither inverted nor started.
        Assert.Equal((10000u, 10000u, false, false), (port.Period, port.Duration, port.Invert, port.Running));
        output.Set(50, 50);
        Assert.Equal((20000u, 10000u), (port.Period, port.Duration));
        output.SetPulse(1500000, 500000);
        // SetPulse takes nanoseconds, so 1500000 and 500000 become 1500 and 500 us. It changes the
        // port even while the port is stopped.
        Assert.Equal((1500u, 500u), (port.Period, port.Duration));
        output.Active = true;
        // Here Active starts and stops the port rather than zeroing its high time.
        Assert.True(port.Running);
        output.Active = false;
        Assert.False(port.Running);
    }
}
