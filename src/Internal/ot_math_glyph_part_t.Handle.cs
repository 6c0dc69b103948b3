/*
 * Wraps a pointer to one native math glyph-part struct and exposes its glyph, connector lengths,
 * full advance and flags. Each accessor checks that the handle is open and non-zero, then marshals
 * the whole struct. Setters write the modified copy back to the same address. Copies are made
 * through GObject boxed copy, using the GType from the native lookup, and owned handles release
 * with BoxedFree. The managed subclass instead allocates with GLib Malloc and frees with GLib
 * Free. Equality and hashing compare addresses.
 */
using System;
using System.Runtime.InteropServices;
using HarfBuzz;

namespace HarfBuzz.Internal
{
	public abstract class ot_math_glyph_part_tHandle : SafeHandle, IEquatable<ot_math_glyph_part_tHandle> {
		public sealed override bool IsInvalid { get { return handle == IntPtr.Zero; } }

		protected ot_math_glyph_part_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public ot_math_glyph_part_tOwnedHandle OwnedCopy ()
		{
			// The boxed copy is a separate native allocation, so the returned handle can free it
			// without affecting this pointer.
			return new ot_math_glyph_part_tOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type)ot_math_glyph_part_t.GetGType (), handle));
		}

		public ot_math_glyph_part_tUnownedHandle UnownedCopy ()
		{
			// This copy goes to a handle that does not free its memory, so it stays allocated
			// after that handle is gone.
			return new ot_math_glyph_part_tUnownedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type)ot_math_glyph_part_t.GetGType (), handle));
		}

		public uint GetGlyph ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			var data = Marshal.PtrToStructure<ot_math_glyph_part_tData> (handle);
			return data.Glyph;
		}

		public void SetGlyph (uint value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			// The setter uses read-modify-write over the whole struct, so the other four fields
			// are preserved.
			var data = Marshal.PtrToStructure<ot_math_glyph_part_tData> (handle);
			data.Glyph = value;
			Marshal.StructureToPtr<ot_math_glyph_part_tData> (data, handle, false);
		}

		public int GetStartConnectorLength ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			var data = Marshal.PtrToStructure<ot_math_glyph_part_tData> (handle);
			return data.StartConnectorLength;
		}

		public void SetStartConnectorLength (int value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			var data = Marshal.PtrToStructure<ot_math_glyph_part_tData> (handle);
			data.StartConnectorLength = value;
			Marshal.StructureToPtr<ot_math_glyph_part_tData> (data, handle, false);
		}

		public int GetEndConnectorLength ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			var data = Marshal.PtrToStructure<ot_math_glyph_part_tData> (handle);
			return data.EndConnectorLength;
		}

		public void SetEndConnectorLength (int value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			var data = Marshal.PtrToStructure<ot_math_glyph_part_tData> (handle);
			data.EndConnectorLength = value;
			Marshal.StructureToPtr<ot_math_glyph_part_tData> (data, handle, false);
		}

		public int GetFullAdvance ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			var data = Marshal.PtrToStructure<ot_math_glyph_part_tData> (handle);
			return data.FullAdvance;
		}

		public void SetFullAdvance (int value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			var data = Marshal.PtrToStructure<ot_math_glyph_part_tData> (handle);
			data.FullAdvance = value;
			Marshal.StructureToPtr<ot_math_glyph_part_tData> (data, handle, false);
		}

		public ot_math_glyph_part_flags_t GetFlags ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			var data = Marshal.PtrToStructure<ot_math_glyph_part_tData> (handle);
			// Flags are returned as the enum stored in the struct, with no check that the bits
			// match defined members.
			return data.Flags;
		}

		public void SetFlags (ot_math_glyph_part_flags_t value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			var data = Marshal.PtrToStructure<ot_math_glyph_part_tData> (handle);
			data.Flags = value;
			Marshal.StructureToPtr<ot_math_glyph_part_tData> (data, handle, false);
		}

		public bool Equals (ot_math_glyph_part_tHandle other)
		{
			if (other == null)
				return false;

			// Reference identity short-circuits the check; otherwise equality means the same
			// native address.
			if (this == other)
				return true;

			return handle.Equals (other.handle);
		}

		public override bool Equals (object obj)
		{
			if (this == obj)
				return true;

			if (obj is not ot_math_glyph_part_tHandle handle)
				return false;

			return Equals (handle);
		}

		public override int GetHashCode ()
		{
			// The hash depends on the address, matching Equals; separate copies with equal fields
			// hash differently.
			return handle.GetHashCode ();
		}
	}

	public class ot_math_glyph_part_tUnownedHandle : ot_math_glyph_part_tHandle
	{
		static ot_math_glyph_part_tUnownedHandle nullHandle;
		/// <summary>
		/// The shared instance is created lazily and keeps a zero handle, so every accessor on it
		/// throws.
		/// </summary>
		public static ot_math_glyph_part_tUnownedHandle NullHandle => nullHandle ??= new ot_math_glyph_part_tUnownedHandle ();

		internal ot_math_glyph_part_tUnownedHandle () : base (false) {}

		public ot_math_glyph_part_tUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class ot_math_glyph_part_tOwnedHandle : ot_math_glyph_part_tHandle
	{
		internal ot_math_glyph_part_tOwnedHandle () : base (true) {}

		public ot_math_glyph_part_tOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static ot_math_glyph_part_tOwnedHandle FromUnowned (IntPtr ptr)
		{
			// The borrowed pointer is boxed-copied, so the caller's memory can go away while this
			// handle keeps its own copy.
			return new ot_math_glyph_part_tOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type)ot_math_glyph_part_t.GetGType (), ptr));
		}

		protected override bool ReleaseHandle ()
		{
			// The memory is released through the GType, matching the BoxedCopy that produced it.
			GObject.Internal.Functions.BoxedFree ((GObject.Type)ot_math_glyph_part_t.GetGType (), handle);
			return true;
		}
	}

	/// <summary>
	/// Overrides release so memory taken from GLib Malloc goes back through GLib Free, not through
	/// BoxedFree.
	/// </summary>
	public class ot_math_glyph_part_tManagedHandle : ot_math_glyph_part_tOwnedHandle
	{
		ot_math_glyph_part_tManagedHandle (IntPtr handle) : base (handle)
		{
		}

		public static ot_math_glyph_part_tManagedHandle Create ()
		{
			var size = (UIntPtr) Marshal.SizeOf<ot_math_glyph_part_tData> ();
			var value = new ot_math_glyph_part_tData ();
			// A zero-initialized struct is written into the new block before it is wrapped.
			var ptr = GLib.Functions.Malloc (size);
			Marshal.StructureToPtr<ot_math_glyph_part_tData> (value, ptr, false);

			return new ot_math_glyph_part_tManagedHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
