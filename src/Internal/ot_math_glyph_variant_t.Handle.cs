/*
 * Wraps a pointer to one native math glyph-variant struct and exposes its glyph and advance
 * fields. Each accessor rejects a closed or zero handle and marshals the whole struct, and setters
 * write the changed copy back in place. Copies use GObject boxed copy with the natively looked-up
 * GType, and owned handles release with BoxedFree. The managed subclass allocates with GLib Malloc
 * and frees with GLib Free. Equality and hashing compare addresses only.
 */
using System;
using System.Runtime.InteropServices;
using HarfBuzz;

namespace HarfBuzz.Internal
{
	public abstract class ot_math_glyph_variant_tHandle : SafeHandle, IEquatable<ot_math_glyph_variant_tHandle> {
		public sealed override bool IsInvalid { get { return handle == IntPtr.Zero; } }

		protected ot_math_glyph_variant_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public ot_math_glyph_variant_tOwnedHandle OwnedCopy ()
		{
			// The boxed copy is a new allocation owned by the returned handle, which frees it with
			// BoxedFree.
			return new ot_math_glyph_variant_tOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type)ot_math_glyph_variant_t.GetGType (), handle));
		}

		public ot_math_glyph_variant_tUnownedHandle UnownedCopy ()
		{
			// The copy is wrapped in a handle that does not free it, so it stays allocated after
			// that handle is dropped.
			return new ot_math_glyph_variant_tUnownedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type)ot_math_glyph_variant_t.GetGType (), handle));
		}

		public uint GetGlyph ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			var data = Marshal.PtrToStructure<ot_math_glyph_variant_tData> (handle);
			return data.Glyph;
		}

		public void SetGlyph (uint value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			// The struct is read, one field is replaced and it is written back, so the advance
			// field keeps its value.
			var data = Marshal.PtrToStructure<ot_math_glyph_variant_tData> (handle);
			data.Glyph = value;
			Marshal.StructureToPtr<ot_math_glyph_variant_tData> (data, handle, false);
		}

		public int GetAdvance ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			var data = Marshal.PtrToStructure<ot_math_glyph_variant_tData> (handle);
			return data.Advance;
		}

		public void SetAdvance (int value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			var data = Marshal.PtrToStructure<ot_math_glyph_variant_tData> (handle);
			data.Advance = value;
			Marshal.StructureToPtr<ot_math_glyph_variant_tData> (data, handle, false);
		}

		public bool Equals (ot_math_glyph_variant_tHandle other)
		{
			if (other == null)
				return false;

			// Reference identity is checked first; otherwise two handles are equal when they wrap
			// the same address.
			if (this == other)
				return true;

			return handle.Equals (other.handle);
		}

		public override bool Equals (object obj)
		{
			if (this == obj)
				return true;

			if (obj is not ot_math_glyph_variant_tHandle handle)
				return false;

			return Equals (handle);
		}

		public override int GetHashCode ()
		{
			// The hash comes from the address, matching Equals.
			return handle.GetHashCode ();
		}
	}

	public class ot_math_glyph_variant_tUnownedHandle : ot_math_glyph_variant_tHandle
	{
		static ot_math_glyph_variant_tUnownedHandle nullHandle;
		/// <summary>
		/// The shared instance is created on first use and has a zero handle, so its accessors
		/// throw.
		/// </summary>
		public static ot_math_glyph_variant_tUnownedHandle NullHandle => nullHandle ??= new ot_math_glyph_variant_tUnownedHandle ();

		internal ot_math_glyph_variant_tUnownedHandle () : base (false) {}

		public ot_math_glyph_variant_tUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class ot_math_glyph_variant_tOwnedHandle : ot_math_glyph_variant_tHandle
	{
		internal ot_math_glyph_variant_tOwnedHandle () : base (true) {}

		public ot_math_glyph_variant_tOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static ot_math_glyph_variant_tOwnedHandle FromUnowned (IntPtr ptr)
		{
			// The borrowed struct is copied before wrapping, so the caller keeps ownership of ptr.
			return new ot_math_glyph_variant_tOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type)ot_math_glyph_variant_t.GetGType (), ptr));
		}

		protected override bool ReleaseHandle ()
		{
			// Release goes through the GType, pairing with BoxedCopy.
			GObject.Internal.Functions.BoxedFree ((GObject.Type)ot_math_glyph_variant_t.GetGType (), handle);
			return true;
		}
	}

	/// <summary>
	/// Overrides release so memory from GLib Malloc goes back through GLib Free instead of
	/// BoxedFree.
	/// </summary>
	public class ot_math_glyph_variant_tManagedHandle : ot_math_glyph_variant_tOwnedHandle
	{
		ot_math_glyph_variant_tManagedHandle (IntPtr handle) : base (handle)
		{
		}

		public static ot_math_glyph_variant_tManagedHandle Create ()
		{
			var size = (UIntPtr) Marshal.SizeOf<ot_math_glyph_variant_tData> ();
			var value = new ot_math_glyph_variant_tData ();
			// A zero-initialized struct is written into the fresh block before it is wrapped.
			var ptr = GLib.Functions.Malloc (size);
			Marshal.StructureToPtr<ot_math_glyph_variant_tData> (value, ptr, false);

			return new ot_math_glyph_variant_tManagedHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
