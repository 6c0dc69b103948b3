/*
 * A 4-byte value type holding one signed int at offset zero. Negative values convert unchanged, so
 * -3 becomes position_t and returns -3.
 */
using System.Runtime.InteropServices;

namespace HarfBuzz;

[StructLayout(LayoutKind.Explicit)]
public readonly record struct position_t
{
    [FieldOffset(0)] private readonly int _value;
    
    public position_t(int value) => _value = value;
    
    public static implicit operator int(position_t o) => o._value;
    public static implicit operator position_t(int o) => new position_t(o);
}
