/*
 * Wraps a native paint-callbacks record as a GLib boxed value. There is no parameterless
 * constructor, so every instance comes from an existing handle, and every construction calls
 * SetMemoryPressure on it. Equality, hashing and disposal all go through that handle.
 */
namespace HarfBuzz;

public sealed class paint_funcs_t : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<paint_funcs_t>, IDisposable
{
    public HarfBuzz.Internal.paint_funcs_tOwnedHandle Handle { get; }

    public paint_funcs_t(HarfBuzz.Internal.paint_funcs_tOwnedHandle handle)
    {
        Handle = handle;
        // This runs for every construction, including wrappers made from unowned pointers by the
        // factory below.
        Handle.SetMemoryPressure();
    }


    /// <summary>
    /// ownsHandle chooses between taking the pointer directly and FromUnowned.
    /// </summary>
    static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new paint_funcs_t(ownsHandle ? new HarfBuzz.Internal.paint_funcs_tOwnedHandle(handle) : HarfBuzz.Internal.paint_funcs_tOwnedHandle.FromUnowned(handle));

    public static GObject.Type GetGType() => (GObject.Type) Internal.paint_funcs_t.GetGType();

    IntPtr GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();


    public bool Equals(paint_funcs_t other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;

        return Handle.Equals(other.Handle);
    }
    
    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;

        return obj is paint_funcs_t other && Equals(other);
    }



    public override int GetHashCode() => Handle.GetHashCode();


    public void Dispose()
    {
        Handle.Dispose();
    }
}
