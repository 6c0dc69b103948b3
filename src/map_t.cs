/*
 * Wraps a native map record as a GLib boxed value. Unlike the plain records, there is no
 * parameterless constructor, so an instance only ever comes from an existing handle, and every
 * construction calls SetMemoryPressure on it. Equality, hashing and disposal go through that
 * handle.
 */
namespace HarfBuzz;

public sealed class map_t : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<map_t>, IDisposable
{
    public HarfBuzz.Internal.map_tOwnedHandle Handle { get; }

    public map_t(HarfBuzz.Internal.map_tOwnedHandle handle)
    {
        Handle = handle;
        // This runs for both owned and unowned handles, because the factory below always calls
        // this constructor.
        Handle.SetMemoryPressure();
    }


    /// <summary>
    /// ownsHandle picks between taking the pointer directly and FromUnowned.
    /// </summary>
    static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new map_t(ownsHandle ? new HarfBuzz.Internal.map_tOwnedHandle(handle) : HarfBuzz.Internal.map_tOwnedHandle.FromUnowned(handle));

    public static GObject.Type GetGType() => (GObject.Type) Internal.map_t.GetGType();

    IntPtr GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();


    public bool Equals(map_t other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;

        return Handle.Equals(other.Handle);
    }
    
    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;

        return obj is map_t other && Equals(other);
    }



    public override int GetHashCode() => Handle.GetHashCode();


    public void Dispose()
    {
        Handle.Dispose();
    }
}
