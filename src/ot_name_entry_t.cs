/*
 * Wraps a native name-entry record in an owned handle, with no field accessors or disposal.
 * Equality and hash codes come from that handle alone, so wrappers sharing a handle compare equal.
 */
namespace HarfBuzz;

public sealed class ot_name_entry_t
{
    public HarfBuzz.Internal.ot_name_entry_tOwnedHandle Handle { get; }

    public ot_name_entry_t(HarfBuzz.Internal.ot_name_entry_tOwnedHandle handle)
    {
        Handle = handle;
    }

    public ot_name_entry_t() : this(HarfBuzz.Internal.ot_name_entry_tOwnedHandle.Create())
    {
    }


    public bool Equals(ot_name_entry_t other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;

        return Handle.Equals(other.Handle);
    }
    
    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;

        return obj is ot_name_entry_t other && Equals(other);
    }



    public override int GetHashCode() => Handle.GetHashCode();


}
