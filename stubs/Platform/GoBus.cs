// Stand-in for GoBus, which binds and powers the module on a NetduinoGo socket: each socket hands
// back seven GPIO pins from a plain table, and each power change is recorded in place of the
// hardware, so that the off-then-on cycle can be seen.
using System.Collections.Generic;
using Microsoft.SPOT.Hardware;

namespace GoBus
{
    public class GoSocket
    {
        internal readonly int Number;

        private GoSocket(int socket)
        {
            Number = socket;
        }

        public static explicit operator GoSocket(int socket)
        {
            return new GoSocket(socket);
        }

        /// <summary>
        /// Socket N's pins are 10 * N to 10 * N + 6.
        /// </summary>
        public void GetPhysicalResources(ref Cpu.Pin[] pins)
        {
            pins = new Cpu.Pin[7];
            for (int i = 0; i < pins.Length; i++) pins[i] = (Cpu.Pin)(10 * Number + i);
        }
    }

    public class GoModule
    {
        /// <summary>
        /// Every power change that a module made, in order.
        /// </summary>
        public static readonly List<(int Socket, bool On)> PowerChanges = new List<(int Socket, bool On)>();

        private GoSocket _bound;

        protected void BindSocket(GoSocket socket)
        {
            _bound = socket;
        }

        protected void SetSocketPowerState(bool on)
        {
            PowerChanges.Add((_bound.Number, on));
        }
    }
}
