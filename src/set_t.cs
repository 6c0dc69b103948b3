/*
 * Wraps a native set record as a GLib boxed value. There is no parameterless constructor, so
 * instances come only from existing handles, and every construction calls SetMemoryPressure on the
 * handle. Equality, hashing and Dispose delegate to that handle.
 */
namespace HarfBuzz;

public sealed class set_t : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<set_t>, IDisposable
{
    public HarfBuzz.Internal.set_tOwnedHandle Handle { get; }

    public set_t(HarfBuzz.Internal.set_tOwnedHandle handle)
    {
        Handle = handle;
        // The factory also routes through here, so unowned handles get this call too.
        Handle.SetMemoryPressure();
    }


    /// <summary>
    /// ownsHandle chooses between a direct owned handle and FromUnowned.
    /// </summary>
    static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new set_t(ownsHandle ? new HarfBuzz.Internal.set_tOwnedHandle(handle) : HarfBuzz.Internal.set_tOwnedHandle.FromUnowned(handle));

    public static GObject.Type GetGType() => (GObject.Type) Internal.set_t.GetGType();

    IntPtr GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();


    public bool Equals(set_t other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;

        return Handle.Equals(other.Handle);
    }
    
    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;

        return obj is set_t other && Equals(other);
    }



    public override int GetHashCode() => Handle.GetHashCode();


    public void Dispose()
    {
        Handle.Dispose();
    }
}
