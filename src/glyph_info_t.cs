/*
 * Wraps a native glyph-info record as a GLib boxed value, so GObject code can build one from a raw
 * pointer, read the pointer back and look up its GType. Cluster reads and writes go straight to
 * the native record, and the wrapper keeps no copy of it.
 */
namespace HarfBuzz;

public sealed class glyph_info_t : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<glyph_info_t>, IDisposable
{
    public HarfBuzz.Internal.glyph_info_tOwnedHandle Handle { get; }

    public glyph_info_t(HarfBuzz.Internal.glyph_info_tOwnedHandle handle)
    {
        Handle = handle;
    }

    public glyph_info_t() : this(HarfBuzz.Internal.glyph_info_tManagedHandle.Create())
    {
    }


    /// <summary>
    /// Runs when a pointer comes from native code. If ownership is passed, the pointer goes
    /// straight into a new owned handle; otherwise FromUnowned builds the handle from a pointer
    /// this side was not given.
    /// </summary>
    static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new glyph_info_t(ownsHandle ? new HarfBuzz.Internal.glyph_info_tOwnedHandle(handle) : HarfBuzz.Internal.glyph_info_tOwnedHandle.FromUnowned(handle));

    public static GObject.Type GetGType() => (GObject.Type) Internal.glyph_info_t.GetGType();

    /// <summary>
    /// There is no cached value, so two wrappers over one handle see each other's writes at once.
    /// </summary>
    public uint Cluster
    {
        get => Handle.GetCluster();
        set => Handle.SetCluster(value);
    }
    
    
    IntPtr GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();


    public bool Equals(glyph_info_t other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;

        return Handle.Equals(other.Handle);
    }
    
    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;

        return obj is glyph_info_t other && Equals(other);
    }



    public override int GetHashCode() => Handle.GetHashCode();


    /// <summary>
    /// Only Handle is released here, because the wrapper holds nothing else.
    /// </summary>
    public void Dispose()
    {
        Handle.Dispose();
    }
}
