/*
 * Wraps a pointer to one native color-layer struct and exposes its glyph and color-index fields.
 * Each getter and setter first rejects a closed or zero handle. It then marshals the whole struct
 * into a managed copy, and setters write the changed copy back in place. The unowned handle
 * borrows its pointer and can Copy it into GLib memory held by a new owned handle, which frees
 * that memory with GLib Free. Equality and hashing depend on the wrapped address, not on field
 * contents.
 */
using System;
using System.Runtime.InteropServices;
using HarfBuzz;

namespace HarfBuzz.Internal
{
	public abstract class ot_color_layer_tHandle : SafeHandle
	{
		public sealed override bool IsInvalid { get { return handle == IntPtr.Zero; } }

		protected ot_color_layer_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		/// <summary>
		/// The struct is read fresh on every call, so the result reflects any native change made
		/// since the last read.
		/// </summary>
		public uint GetGlyph ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			var data = Marshal.PtrToStructure<ot_color_layer_tData> (handle);
			return data.Glyph;
		}

		public void SetGlyph (uint value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			// The struct is copied out, one field is changed and the copy is written back, so the
			// other field keeps its value.
			var data = Marshal.PtrToStructure<ot_color_layer_tData> (handle);
			data.Glyph = value;
			Marshal.StructureToPtr<ot_color_layer_tData> (data, handle, false);
		}

		public uint GetColorIndex ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			var data = Marshal.PtrToStructure<ot_color_layer_tData> (handle);
			return data.ColorIndex;
		}

		public void SetColorIndex (uint value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			var data = Marshal.PtrToStructure<ot_color_layer_tData> (handle);
			data.ColorIndex = value;
			Marshal.StructureToPtr<ot_color_layer_tData> (data, handle, false);
		}

		public bool Equals (ot_color_layer_tHandle other)
		{
			if (other == null)
				return false;

			// This is reference identity; distinct handle objects fall through and count as equal
			// when they wrap the same address.
			if (this == other)
				return true;

			return handle.Equals (other.handle);
		}

		public override bool Equals (object obj)
		{
			if (this == obj)
				return true;

			// Any object that is not a color-layer handle, null included, compares unequal.
			if (obj is not ot_color_layer_tHandle handle)
				return false;

			return Equals (handle);
		}

		public override int GetHashCode ()
		{
			// The hash comes from the address, so it agrees with Equals; two handles over separate
			// copies with identical fields still differ.
			return handle.GetHashCode ();
		}
	}

	public class ot_color_layer_tUnownedHandle : ot_color_layer_tHandle
	{
		static ot_color_layer_tUnownedHandle nullHandle;
		public static ot_color_layer_tUnownedHandle NullHandle => nullHandle ??= new ot_color_layer_tUnownedHandle ();

		internal ot_color_layer_tUnownedHandle () : base (false) {}

		public ot_color_layer_tUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		public ot_color_layer_tOwnedHandle Copy ()
		{
			int size = Marshal.SizeOf<ot_color_layer_tData> ();
			// Memdup2 duplicates the struct bytes into new GLib memory. The returned handle owns
			// that copy and frees it independently of this borrowed pointer.
			return new ot_color_layer_tOwnedHandle (GLib.Functions.Memdup2 (handle, (UIntPtr)size));
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class ot_color_layer_tOwnedHandle : ot_color_layer_tHandle
	{
		internal ot_color_layer_tOwnedHandle () : base (true) {}

		public ot_color_layer_tOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static ot_color_layer_tOwnedHandle Create ()
		{
			var size = (UIntPtr) Marshal.SizeOf<ot_color_layer_tData> ();
			var value = new ot_color_layer_tData ();
			// A zero-initialized struct goes into GLib-allocated memory, which pairs with the GLib
			// Free in ReleaseHandle.
			var ptr = GLib.Functions.Malloc (size);
			Marshal.StructureToPtr<ot_color_layer_tData> (value, ptr, false);

			return new ot_color_layer_tOwnedHandle (ptr);
		}

		public void CopyTo (IntPtr ptr)
		{
			// Overwrites one struct's worth of bytes at ptr, so the target must have room for a
			// whole struct.
			var data = Marshal.PtrToStructure<ot_color_layer_tData> (handle);
			Marshal.StructureToPtr<ot_color_layer_tData> (data, ptr, false);
		}

		public ot_color_layer_tUnownedHandle UnownedCopy ()
		{
			int size = Marshal.SizeOf<ot_color_layer_tData> ();
			// The duplicate is wrapped in a handle that does not release memory, so it stays
			// allocated after that handle is dropped.
			return new ot_color_layer_tUnownedHandle (GLib.Functions.Memdup2 (handle, (UIntPtr)size));
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
