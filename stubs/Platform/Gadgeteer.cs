// Stand-in for the Gadgeteer host runtime that loads a board on the device: only the members that
// the boards and the example call. It does no work of its own.
using Microsoft.SPOT.Hardware;

namespace Gadgeteer
{
    public abstract class Board
    {
        /// <summary>
        /// The board in use; each board's static constructor sets it.
        /// </summary>
        public static Board Hardware;

        public abstract Cpu.Pin GetPin(int socket, int pin);

        public abstract string GetSerial(int socket);

        public abstract bool GetSupported(int socket, char type);

        public virtual AnalogInProvider GetAnalogInProvider(int socket, int pin)
        {
            return null;
        }

        public virtual PWMOutProvider GetPWMOutProvider(int socket, int pin)
        {
            return null;
        }
    }

    public abstract class AnalogInProvider
    {
        public abstract bool Active { get; set; }

        public abstract void Init(int socket, int pin);

        public abstract double ReadProportion();

        public abstract double ReadVoltage();
    }

    public abstract class PWMOutProvider
    {
        public abstract bool Active { get; set; }

        public abstract void Init(int socket, int pin);

        public abstract void Set(int frequency, byte dutyCycle);

        public abstract void SetPulse(uint period_ns, uint highTime_ns);
    }
}
