/*
 * Wraps a native variation-axis record in an owned handle. MinValue, DefaultValue and MaxValue
 * read and write that record directly, while equality and hashing follow the handle. There is no
 * disposal or boxed-record support.
 */
namespace HarfBuzz;

public sealed class ot_var_axis_t
{
    public HarfBuzz.Internal.ot_var_axis_tOwnedHandle Handle { get; }

    public ot_var_axis_t(HarfBuzz.Internal.ot_var_axis_tOwnedHandle handle)
    {
        Handle = handle;
    }

    public ot_var_axis_t() : this(HarfBuzz.Internal.ot_var_axis_tOwnedHandle.Create())
    {
    }


    /// <summary>
    /// Each range property is stored separately and not validated, so the order between the three
    /// values is the caller's concern.
    /// </summary>
    public float MinValue
    {
        get => Handle.GetMinValue();
        set => Handle.SetMinValue(value);
    }
    
    public float DefaultValue
    {
        get => Handle.GetDefaultValue();
        set => Handle.SetDefaultValue(value);
    }
    
    public float MaxValue
    {
        get => Handle.GetMaxValue();
        set => Handle.SetMaxValue(value);
    }
    


    public bool Equals(ot_var_axis_t other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;

        return Handle.Equals(other.Handle);
    }
    
    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;

        return obj is ot_var_axis_t other && Equals(other);
    }



    public override int GetHashCode() => Handle.GetHashCode();


}
