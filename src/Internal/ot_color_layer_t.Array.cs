/*
 * Moves color-layer structs between native memory and managed arrays. The unowned handle borrows a
 * native run of structs and does not free it. Its ToNullableArray steps through that run by the
 * marshaled struct size and copies each element into GLib memory owned by a separate handle, so
 * the managed objects do not depend on the borrowed buffer. The owned handle goes the other way:
 * it packs managed elements into one AllocHGlobal block and releases that block with FreeHGlobal.
 */
using System;
using System.Runtime.InteropServices;
using HarfBuzz;

namespace HarfBuzz.Internal
{
	public abstract class ot_color_layer_tArrayHandle : SafeHandle
	{
		public sealed override bool IsInvalid { get { return handle == IntPtr.Zero; } }

		protected ot_color_layer_tArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}

	public class ot_color_layer_tArrayUnownedHandle : ot_color_layer_tArrayHandle
	{
		static ot_color_layer_tArrayUnownedHandle nullHandle;
		/// <summary>
		/// The shared instance is created on first use and keeps a zero handle, so IsInvalid is
		/// true and ToNullableArray returns null for it.
		/// </summary>
		public static ot_color_layer_tArrayUnownedHandle NullHandle => nullHandle ??= new ot_color_layer_tArrayUnownedHandle ();

		int length;

		internal ot_color_layer_tArrayUnownedHandle () : base (false) { }

		public ot_color_layer_tArrayUnownedHandle (IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		public HarfBuzz.ot_color_layer_t[] ToArray (int length)
		{
			// Where ToNullableArray would return null for a zero pointer, this throws instead.
			return ToNullableArray (length) ?? throw new InvalidOperationException ("Handle is invalid");
		}

		public HarfBuzz.ot_color_layer_t[] ToNullableArray (int length)
		{
			if (IsInvalid)
				return null;

			// The count comes from the argument. For length 3 with a 4-byte struct, reads happen
			// at handle, handle+4 and handle+8; length 0 yields an empty array.
			var array = new HarfBuzz.ot_color_layer_t[length];
			var next = handle;
			for (int i = 0; i < length; i++)
			{
				// Each element gets its own copy, so writes through the returned objects never
				// reach the borrowed native memory.
				var structHandle = new Internal.ot_color_layer_tUnownedHandle (next).Copy ();
				array[i] = new HarfBuzz.ot_color_layer_t (structHandle);
				next += Marshal.SizeOf<Internal.ot_color_layer_tData> ();
			}
			return array;
		}

		protected override bool ReleaseHandle ()
		{
			// The constructor passes ownsHandle false, so SafeHandle does not call this; it throws
			// if it is ever reached.
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class ot_color_layer_tArrayOwnedHandle : ot_color_layer_tArrayHandle
	{
		ot_color_layer_tArrayOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static ot_color_layer_tArrayOwnedHandle Create (HarfBuzz.ot_color_layer_t[] data)
		{
			int size = Marshal.SizeOf<ot_color_layer_tData> ();
			// The buffer holds data.Length structs back to back. Each element's current native
			// bytes are read and written into its slot, so later changes to the source elements do
			// not reach the buffer.
			var ptr = Marshal.AllocHGlobal (size * data.Length);
			var next = ptr;
			for (int i = 0; i < data.Length; i++)
			{
				var rawData = Marshal.PtrToStructure<ot_color_layer_tData> (data[i].Handle.DangerousGetHandle ());
				Marshal.StructureToPtr<ot_color_layer_tData> (rawData, next, false);
				next += size;
			}
			return new ot_color_layer_tArrayOwnedHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			Marshal.FreeHGlobal (handle);
			return true;
		}
	}
}
