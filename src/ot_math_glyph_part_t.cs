/*
 * Wraps a native math glyph-part record as a GLib boxed value, so GObject code can build it from a
 * pointer, read the pointer back and find its GType. The Flags property reads and writes the
 * native record directly. Equality, hashing and Dispose all go through the one handle the wrapper
 * holds.
 */
namespace HarfBuzz;

public sealed class ot_math_glyph_part_t : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<ot_math_glyph_part_t>, IDisposable
{
    public HarfBuzz.Internal.ot_math_glyph_part_tOwnedHandle Handle { get; }

    public ot_math_glyph_part_t(HarfBuzz.Internal.ot_math_glyph_part_tOwnedHandle handle)
    {
        Handle = handle;
    }

    public ot_math_glyph_part_t() : this(HarfBuzz.Internal.ot_math_glyph_part_tManagedHandle.Create())
    {
    }


    /// <summary>
    /// Owned pointers go straight into a new handle; borrowed ones go through FromUnowned. Callers
    /// must pass ownsHandle correctly, because the choice decides which path builds the handle.
    /// </summary>
    static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new ot_math_glyph_part_t(ownsHandle ? new HarfBuzz.Internal.ot_math_glyph_part_tOwnedHandle(handle) : HarfBuzz.Internal.ot_math_glyph_part_tOwnedHandle.FromUnowned(handle));

    public static GObject.Type GetGType() => (GObject.Type) Internal.ot_math_glyph_part_t.GetGType();

    /// <summary>
    /// The value is stored natively, so a change here is visible through every wrapper of the same
    /// handle.
    /// </summary>
    public ot_math_glyph_part_flags_t Flags
    {
        get => Handle.GetFlags();
        set => Handle.SetFlags(value);
    }
    
    
    IntPtr GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();


    public bool Equals(ot_math_glyph_part_t other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;

        return Handle.Equals(other.Handle);
    }
    
    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;

        return obj is ot_math_glyph_part_t other && Equals(other);
    }



    public override int GetHashCode() => Handle.GetHashCode();


    public void Dispose()
    {
        Handle.Dispose();
    }
}
