/*
 * Wraps a native math glyph-variant record as a GLib boxed value that GObject code can construct
 * from a pointer, turn back into a pointer and identify by GType. No fields are exposed. Equality,
 * hashing and disposal delegate to the held handle.
 */
namespace HarfBuzz;

public sealed class ot_math_glyph_variant_t : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<ot_math_glyph_variant_t>, IDisposable
{
    public HarfBuzz.Internal.ot_math_glyph_variant_tOwnedHandle Handle { get; }

    public ot_math_glyph_variant_t(HarfBuzz.Internal.ot_math_glyph_variant_tOwnedHandle handle)
    {
        Handle = handle;
    }

    public ot_math_glyph_variant_t() : this(HarfBuzz.Internal.ot_math_glyph_variant_tManagedHandle.Create())
    {
    }


    /// <summary>
    /// This branches on ownsHandle: it takes the pointer directly when owned, and uses FromUnowned
    /// when borrowed.
    /// </summary>
    static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new ot_math_glyph_variant_t(ownsHandle ? new HarfBuzz.Internal.ot_math_glyph_variant_tOwnedHandle(handle) : HarfBuzz.Internal.ot_math_glyph_variant_tOwnedHandle.FromUnowned(handle));

    public static GObject.Type GetGType() => (GObject.Type) Internal.ot_math_glyph_variant_t.GetGType();

    /// <summary>
    /// Returns the raw pointer only. Ownership stays with Handle, so Dispose still governs its
    /// release.
    /// </summary>
    IntPtr GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();


    public bool Equals(ot_math_glyph_variant_t other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;

        return Handle.Equals(other.Handle);
    }
    
    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;

        return obj is ot_math_glyph_variant_t other && Equals(other);
    }



    public override int GetHashCode() => Handle.GetHashCode();


    public void Dispose()
    {
        Handle.Dispose();
    }
}
