/*
 * A 4-byte value type that holds one uint at offset zero and converts implicitly both ways, so
 * `mask_t m = 5u; uint u = m;` gives 5.
 */
using System.Runtime.InteropServices;

namespace HarfBuzz;

[StructLayout(LayoutKind.Explicit)]
public readonly record struct mask_t
{
    [FieldOffset(0)] private readonly uint _value;
    
    public mask_t(uint value) => _value = value;
    
    public static implicit operator uint(mask_t o) => o._value;
    public static implicit operator mask_t(uint o) => new mask_t(o);
}
