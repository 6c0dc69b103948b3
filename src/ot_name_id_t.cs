/*
 * A 4-byte value type holding one uint at offset zero, with implicit conversions both ways and
 * record value equality.
 */
using System.Runtime.InteropServices;

namespace HarfBuzz;

[StructLayout(LayoutKind.Explicit)]
public readonly record struct ot_name_id_t
{
    [FieldOffset(0)] private readonly uint _value;
    
    public ot_name_id_t(uint value) => _value = value;
    
    public static implicit operator uint(ot_name_id_t o) => o._value;
    public static implicit operator ot_name_id_t(uint o) => new ot_name_id_t(o);
}
