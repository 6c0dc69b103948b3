/*
 * Wraps a native glyph-extents record in a handle that the wrapper keeps for its whole life. There
 * is no field access or disposal here, and equality and hashing both go through that handle, so
 * two wrappers are equal exactly when their handles are.
 */
namespace HarfBuzz;

public sealed class glyph_extents_t
{
    public HarfBuzz.Internal.glyph_extents_tOwnedHandle Handle { get; }

    public glyph_extents_t(HarfBuzz.Internal.glyph_extents_tOwnedHandle handle)
    {
        Handle = handle;
    }

    public glyph_extents_t() : this(HarfBuzz.Internal.glyph_extents_tOwnedHandle.Create())
    {
    }


    public bool Equals(glyph_extents_t other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;

        return Handle.Equals(other.Handle);
    }
    
    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;

        return obj is glyph_extents_t other && Equals(other);
    }



    public override int GetHashCode() => Handle.GetHashCode();


}
