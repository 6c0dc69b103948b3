/*
 * Wraps a native segment-properties record as a GLib boxed value, so GObject code can build it
 * from a pointer, get the pointer back and look up its GType. Direction and Script read and write
 * the native record directly with no copy in the wrapper. Equality, hashing and disposal all
 * follow the handle.
 */
namespace HarfBuzz;

public sealed class segment_properties_t : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<segment_properties_t>, IDisposable
{
    public HarfBuzz.Internal.segment_properties_tOwnedHandle Handle { get; }

    public segment_properties_t(HarfBuzz.Internal.segment_properties_tOwnedHandle handle)
    {
        Handle = handle;
    }

    public segment_properties_t() : this(HarfBuzz.Internal.segment_properties_tManagedHandle.Create())
    {
    }


    /// <summary>
    /// Owned pointers are wrapped directly, and borrowed ones go through FromUnowned.
    /// </summary>
    static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new segment_properties_t(ownsHandle ? new HarfBuzz.Internal.segment_properties_tOwnedHandle(handle) : HarfBuzz.Internal.segment_properties_tOwnedHandle.FromUnowned(handle));

    public static GObject.Type GetGType() => (GObject.Type) Internal.segment_properties_t.GetGType();

    /// <summary>
    /// Both accessors pass values straight to and from the native record, so direction and script
    /// can be set in any order.
    /// </summary>
    public direction_t Direction
    {
        get => Handle.GetDirection();
        set => Handle.SetDirection(value);
    }
    
    public script_t Script
    {
        get => Handle.GetScript();
        set => Handle.SetScript(value);
    }
    
    
    IntPtr GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();


    public bool Equals(segment_properties_t other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;

        return Handle.Equals(other.Handle);
    }
    
    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;

        return obj is segment_properties_t other && Equals(other);
    }



    public override int GetHashCode() => Handle.GetHashCode();


    /// <summary>
    /// Disposal touches only Handle, which is the wrapper's single resource.
    /// </summary>
    public void Dispose()
    {
        Handle.Dispose();
    }
}
