/*
 * Wraps a native shape-plan record as a GLib boxed value. Instances come only from existing
 * handles, because no parameterless constructor exists, and each construction calls
 * SetMemoryPressure on the handle. Equality, hashing and disposal delegate to that one handle.
 */
namespace HarfBuzz;

public sealed class shape_plan_t : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<shape_plan_t>, IDisposable
{
    public HarfBuzz.Internal.shape_plan_tOwnedHandle Handle { get; }

    public shape_plan_t(HarfBuzz.Internal.shape_plan_tOwnedHandle handle)
    {
        Handle = handle;
        // This happens for every wrapper, including ones the factory builds over pointers it does
        // not own.
        Handle.SetMemoryPressure();
    }


    /// <summary>
    /// ownsHandle decides whether the pointer is taken directly or passed through FromUnowned.
    /// </summary>
    static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new shape_plan_t(ownsHandle ? new HarfBuzz.Internal.shape_plan_tOwnedHandle(handle) : HarfBuzz.Internal.shape_plan_tOwnedHandle.FromUnowned(handle));

    public static GObject.Type GetGType() => (GObject.Type) Internal.shape_plan_t.GetGType();

    IntPtr GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();


    public bool Equals(shape_plan_t other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;

        return Handle.Equals(other.Handle);
    }
    
    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;

        return obj is shape_plan_t other && Equals(other);
    }



    public override int GetHashCode() => Handle.GetHashCode();


    public void Dispose()
    {
        Handle.Dispose();
    }
}
