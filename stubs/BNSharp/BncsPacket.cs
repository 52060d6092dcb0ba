// Stands in for BNSharp's BNCS packet builder: it keeps the packet id and the inserted fields,
// which BattleNetClient.Send writes out as one "PACKET" line.
using System.Collections.Generic;

namespace BNSharp.MBNCSUtil
{
    public class BncsPacket
    {
        private readonly List<string> fields = new List<string>();

        public BncsPacket(byte id) { Id = id; }

        public byte Id { get; private set; }

        public void InsertDwordString(string value) { fields.Add(value); }

        public void InsertCString(string value) { fields.Add(value); }

        public void InsertByte(byte value) { fields.Add(value.ToString()); }

        /// <summary>The id as two hex digits, then the fields in order, space separated.</summary>
        public override string ToString()
        {
            return Id.ToString("X2") + (fields.Count > 0 ? " " + string.Join(" ", fields) : "");
        }
    }
}
