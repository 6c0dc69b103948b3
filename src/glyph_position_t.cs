/*
 * Wraps a native glyph-position record as a GLib boxed value that GObject code can construct from
 * a pointer, turn back into a pointer and identify by GType. The wrapper exposes no fields of its
 * own. Equality, hashing and disposal all delegate to the single handle it holds.
 */
namespace HarfBuzz;

public sealed class glyph_position_t : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<glyph_position_t>, IDisposable
{
    public HarfBuzz.Internal.glyph_position_tOwnedHandle Handle { get; }

    public glyph_position_t(HarfBuzz.Internal.glyph_position_tOwnedHandle handle)
    {
        Handle = handle;
    }

    public glyph_position_t() : this(HarfBuzz.Internal.glyph_position_tManagedHandle.Create())
    {
    }


    /// <summary>
    /// Takes ownership of the pointer when ownsHandle is true. Otherwise it goes through
    /// FromUnowned, so the two cases produce differently built handles.
    /// </summary>
    static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new glyph_position_t(ownsHandle ? new HarfBuzz.Internal.glyph_position_tOwnedHandle(handle) : HarfBuzz.Internal.glyph_position_tOwnedHandle.FromUnowned(handle));

    public static GObject.Type GetGType() => (GObject.Type) Internal.glyph_position_t.GetGType();

    /// <summary>
    /// Hands out the raw pointer without changing who owns it.
    /// </summary>
    IntPtr GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();


    public bool Equals(glyph_position_t other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;

        return Handle.Equals(other.Handle);
    }
    
    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;

        return obj is glyph_position_t other && Equals(other);
    }



    public override int GetHashCode() => Handle.GetHashCode();


    public void Dispose()
    {
        Handle.Dispose();
    }
}
