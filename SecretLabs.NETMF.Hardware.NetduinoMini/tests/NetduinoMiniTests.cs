/*
 * Checks the NetduinoMini board through Board.Hardware: its socket map, its analog input and its
 * PWM output. The PWM result is read from the pin-based port on pin 52, which is where socket 3
 * pin 7 maps. The constructor runs the board's static constructor, which is what sets
 * Board.Hardware.
 */
using System;
using System.Runtime.CompilerServices;
using Gadgeteer;
using Microsoft.SPOT.Hardware;
using Xunit;
using PinPWM = SecretLabs.NETMF.Hardware.PWM;

public class NetduinoMiniTests
{
    public NetduinoMiniTests()
    {
        RuntimeHelpers.RunClassConstructor(typeof(SecretLabs.NETMF.Hardware.NetduinoMini).TypeHandle);
    }

    [Fact]
    public void MapsSocketsToPinsSerialPortsAndTypes()
    {
        Board board = Board.Hardware;
        Assert.Equal(Cpu.Pin.GPIO_Pin1, board.GetPin(1, 4));
        Assert.Equal((Cpu.Pin)59, board.GetPin(3, 3));
        Assert.Equal(Cpu.Pin.GPIO_NONE, board.GetPin(1, 3));
        Assert.Equal(Cpu.Pin.GPIO_NONE, board.GetPin(4, 4));
        Assert.Equal(new[] { "COM1", "N/A", "N/A" }, new[] { board.GetSerial(1), board.GetSerial(2), board.GetSerial(3) });
        // Socket 4 supports no type letter, so its string is empty.
        Assert.Equal(new[] { "SU", "I", "APXY", "" }, new[] { BoardTypes.Of(1), BoardTypes.Of(2), BoardTypes.Of(3), BoardTypes.Of(4) });
    }

    [Fact]
    public void AnalogInputReadsTheLevelOnItsPin()
    {
        AnalogInput.Level = 0.25;
        AnalogInProvider input = Board.Hardware.GetAnalogInProvider(3, 3);
        Assert.Equal(0.25, input.ReadProportion());
        // A level of 0.25 of a 3.3 V full scale gives 0.825 V.
        Assert.Equal(0.825, input.ReadVoltage(), 9);
        Assert.Throws<ArgumentException>(() => Board.Hardware.GetAnalogInProvider(1, 3));
    }

    [Fact]
    public void PwmAppliesThePulseOnlyWhileActive()
    {
        PWMOutProvider output = Board.Hardware.GetPWMOutProvider(3, 7);
        PinPWM port = PinPWM.Ports[(Cpu.Pin)52];
        // Set only stores 50 Hz at 50 percent and leaves the port at zero. Activating then writes
        // a 20000 us period with 10000 us high.
        output.Set(50, 50);
        Assert.Equal((0u, 0u), (port.Period, port.Duration));
        output.Active = true;
        Assert.Equal((20000u, 10000u), (port.Period, port.Duration));
        output.Active = false;
        // Going inactive keeps the period but sets the high time to zero.
        Assert.Equal((20000u, 0u), (port.Period, port.Duration));
        output.Active = true;
        Assert.Equal((20000u, 10000u), (port.Period, port.Duration));
    }
}
