/*
 * Checks the NetduinoClassic board through Board.Hardware: its socket map, its analog input and
 * its PWM output. The PWM result is read back from the pin-based port opened on the mapped pin.
 * The constructor runs the board's static constructor first, because that is what sets
 * Board.Hardware.
 */
using System;
using System.Runtime.CompilerServices;
using Gadgeteer;
using Microsoft.SPOT.Hardware;
using Xunit;
using PinPWM = SecretLabs.NETMF.Hardware.PWM;

public class NetduinoClassicTests
{
    public NetduinoClassicTests()
    {
        RuntimeHelpers.RunClassConstructor(typeof(SecretLabs.NETMF.Hardware.NetduinoClassic).TypeHandle);
    }

    [Fact]
    public void MapsSocketsToPinsSerialPortsAndTypes()
    {
        Board board = Board.Hardware;
        Assert.Equal((Cpu.Pin)12, board.GetPin(1, 3));
        Assert.Equal((Cpu.Pin)54, board.GetPin(3, 9));
        Assert.Equal(Cpu.Pin.GPIO_NONE, board.GetPin(2, 7));
        Assert.Equal(Cpu.Pin.GPIO_NONE, board.GetPin(4, 3));
        Assert.Equal(new[] { "COM1", "N/A", "COM2", "N/A" }, new[] { board.GetSerial(1), board.GetSerial(2), board.GetSerial(3), board.GetSerial(4) });
        Assert.Equal(new[] { "SUXY", "AIX", "PUXY", "" }, new[] { BoardTypes.Of(1), BoardTypes.Of(2), BoardTypes.Of(3), BoardTypes.Of(4) });
    }

    [Fact]
    public void AnalogInputReadsTheLevelOnItsPin()
    {
        AnalogInput.Level = 0.25;
        AnalogInProvider input = Board.Hardware.GetAnalogInProvider(2, 3);
        Assert.Equal(0.25, input.ReadProportion());
        // The full scale is 3.3 V, so a level of 0.25 gives 0.25 × 3.3 = 0.825 V.
        Assert.Equal(0.825, input.ReadVoltage(), 9);
        Assert.Throws<ArgumentException>(() => Board.Hardware.GetAnalogInProvider(2, 7));
    }

    [Fact]
    public void PwmAppliesThePulseOnlyWhileActive()
    {
        PWMOutProvider output = Board.Hardware.GetPWMOutProvider(3, 7);
        PinPWM port = PinPWM.Ports[(Cpu.Pin)51];
        // Timing is given in nanoseconds and reaches the port in microseconds: 20000000 ns becomes
        // 20000 us, and 1500000 ns becomes 1500 us.
        output.SetPulse(20000000, 1500000);
        Assert.Equal((0u, 0u), (port.Period, port.Duration));
        output.Active = true;
        Assert.Equal((20000u, 1500u), (port.Period, port.Duration));
        output.Active = false;
        // Going inactive zeroes only the high time and keeps the period. Going active again
        // restores the stored 1500 us.
        Assert.Equal((20000u, 0u), (port.Period, port.Duration));
        output.Active = true;
        Assert.Equal((20000u, 1500u), (port.Period, port.Duration));
        output.Set(50, 50);
        // 50 Hz gives a 20000 us period, and 50 percent of that is 10000 us high.
        Assert.Equal((20000u, 10000u), (port.Period, port.Duration));
    }
}
