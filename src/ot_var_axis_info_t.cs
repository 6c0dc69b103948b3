/*
 * Wraps a native variation-axis-info record as a GLib boxed value. GObject code can build it from
 * a pointer, read the pointer back and look up its GType. Each property reads or writes the native
 * record directly, and the wrapper stores no copies. Equality, hashing and Dispose delegate to the
 * one handle.
 */
namespace HarfBuzz;

public sealed class ot_var_axis_info_t : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<ot_var_axis_info_t>, IDisposable
{
    public HarfBuzz.Internal.ot_var_axis_info_tOwnedHandle Handle { get; }

    public ot_var_axis_info_t(HarfBuzz.Internal.ot_var_axis_info_tOwnedHandle handle)
    {
        Handle = handle;
    }

    public ot_var_axis_info_t() : this(HarfBuzz.Internal.ot_var_axis_info_tManagedHandle.Create())
    {
    }


    /// <summary>
    /// Owned pointers are wrapped directly; borrowed pointers go through FromUnowned. The wrapper
    /// is built the same way in both cases.
    /// </summary>
    static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new ot_var_axis_info_t(ownsHandle ? new HarfBuzz.Internal.ot_var_axis_info_tOwnedHandle(handle) : HarfBuzz.Internal.ot_var_axis_info_tOwnedHandle.FromUnowned(handle));

    public static GObject.Type GetGType() => (GObject.Type) Internal.ot_var_axis_info_t.GetGType();

    /// <summary>
    /// Any uint is accepted, and no check against a font's axis count happens here.
    /// </summary>
    public uint AxisIndex
    {
        get => Handle.GetAxisIndex();
        set => Handle.SetAxisIndex(value);
    }
    
    public ot_var_axis_flags_t Flags
    {
        get => Handle.GetFlags();
        set => Handle.SetFlags(value);
    }
    
    /// <summary>
    /// The three range setters are independent, and none checks that min ≤ default ≤ max. For
    /// example, setting MinValue to 900 while MaxValue is 100 is stored as given.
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
    
    
    IntPtr GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();


    public bool Equals(ot_var_axis_info_t other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;

        return Handle.Equals(other.Handle);
    }
    
    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;

        return obj is ot_var_axis_info_t other && Equals(other);
    }



    public override int GetHashCode() => Handle.GetHashCode();


    public void Dispose()
    {
        Handle.Dispose();
    }
}
