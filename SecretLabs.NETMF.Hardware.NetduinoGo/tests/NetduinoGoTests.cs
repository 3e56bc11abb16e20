/*
 * Checks that NetduinoGo takes each socket's pins 3 to 9, in order, from
 * GoSocket.GetPhysicalResources. It also checks that the board drives socket power through
 * GoModule and reports serial ports and types per socket. GoModule.PowerChanges is static, so the
 * assertions filter it by socket.
 */
using System.Runtime.CompilerServices;
using Gadgeteer;
using GoBus;
using Microsoft.SPOT.Hardware;
using Xunit;

public class NetduinoGoTests
{
    public NetduinoGoTests()
    {
        RuntimeHelpers.RunClassConstructor(typeof(SecretLabs.NETMF.Hardware.NetduinoGo).TypeHandle);
    }

    [Fact]
    public void FirstUseOfASocketPowersItOffThenOnOnceAndMapsItsPins()
    {
        Board board = Board.Hardware;
        Cpu.Pin[] resources = null;
        ((GoSocket)2).GetPhysicalResources(ref resources);
        Cpu.Pin[] pins = new Cpu.Pin[7];
        for (int pin = 3; pin <= 9; pin++) pins[pin - 3] = board.GetPin(2, pin);
        board.GetSerial(2);
        Assert.Equal(resources, pins);
        Assert.Equal(Cpu.Pin.GPIO_NONE, board.GetPin(2, 2));
        Assert.Equal(Cpu.Pin.GPIO_NONE, board.GetPin(2, 10));
        // Socket 2 was used many times through GetPin and GetSerial, yet its power went off and
        // then on only once.
        Assert.Equal(new[] { (2, false), (2, true) }, GoModule.PowerChanges.FindAll(change => change.Socket == 2));
    }

    [Fact]
    public void SocketsShareTwoSerialPortsAndSupportTheSameTypes()
    {
        for (int socket = 1; socket <= 8; socket++)
        {
            Assert.Equal(socket <= 4 ? "COM1" : "COM2", Board.Hardware.GetSerial(socket));
            Assert.Equal("SUXY", BoardTypes.Of(socket));
        }
    }
}
