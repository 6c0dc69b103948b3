/*
 * Wraps a native math kern-entry record in an owned handle. There are no field accessors, and
 * there is no disposal or boxed-record support. Equality and hashing rely only on the handle, so
 * two wrappers match exactly when their handles are equal.
 */
namespace HarfBuzz;

public sealed class ot_math_kern_entry_t
{
    public HarfBuzz.Internal.ot_math_kern_entry_tOwnedHandle Handle { get; }

    public ot_math_kern_entry_t(HarfBuzz.Internal.ot_math_kern_entry_tOwnedHandle handle)
    {
        Handle = handle;
    }

    public ot_math_kern_entry_t() : this(HarfBuzz.Internal.ot_math_kern_entry_tOwnedHandle.Create())
    {
    }


    public bool Equals(ot_math_kern_entry_t other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;

        return Handle.Equals(other.Handle);
    }
    
    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;

        return obj is ot_math_kern_entry_t other && Equals(other);
    }



    public override int GetHashCode() => Handle.GetHashCode();


}
