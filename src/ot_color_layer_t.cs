/*
 * Wraps a native color-layer record in an owned handle. ColorIndex reads and writes go straight to
 * the native record, while equality and hashing follow the handle. The type is not a boxed record
 * and has no disposal.
 */
namespace HarfBuzz;

public sealed class ot_color_layer_t
{
    public HarfBuzz.Internal.ot_color_layer_tOwnedHandle Handle { get; }

    public ot_color_layer_t(HarfBuzz.Internal.ot_color_layer_tOwnedHandle handle)
    {
        Handle = handle;
    }

    public ot_color_layer_t() : this(HarfBuzz.Internal.ot_color_layer_tOwnedHandle.Create())
    {
    }


    /// <summary>
    /// There is no range check in either direction; any uint is passed through unchanged.
    /// </summary>
    public uint ColorIndex
    {
        get => Handle.GetColorIndex();
        set => Handle.SetColorIndex(value);
    }
    


    public bool Equals(ot_color_layer_t other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;

        return Handle.Equals(other.Handle);
    }
    
    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;

        return obj is ot_color_layer_t other && Equals(other);
    }



    public override int GetHashCode() => Handle.GetHashCode();


}
