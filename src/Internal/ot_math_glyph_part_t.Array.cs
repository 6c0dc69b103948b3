/*
 * Moves math glyph-part structs between native memory and managed arrays. The unowned handle
 * borrows a native run of structs. Its ToNullableArray walks that run by marshaled struct size and
 * gives each element a GObject boxed copy held by an owned handle. The owned handle packs managed
 * elements into one AllocHGlobal block and frees it with FreeHGlobal.
 */
using System;
using System.Runtime.InteropServices;
using HarfBuzz;

namespace HarfBuzz.Internal
{
	public abstract class ot_math_glyph_part_tArrayHandle : SafeHandle
	{
		public sealed override bool IsInvalid { get { return handle == IntPtr.Zero; } }

		protected ot_math_glyph_part_tArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}

	public class ot_math_glyph_part_tArrayUnownedHandle : ot_math_glyph_part_tArrayHandle
	{
		static ot_math_glyph_part_tArrayUnownedHandle nullHandle;
		/// <summary>
		/// The shared instance keeps a zero handle, so ToNullableArray returns null for it and
		/// ToArray throws.
		/// </summary>
		public static ot_math_glyph_part_tArrayUnownedHandle NullHandle => nullHandle ??= new ot_math_glyph_part_tArrayUnownedHandle ();

		int length;

		internal ot_math_glyph_part_tArrayUnownedHandle () : base (false) { }

		public ot_math_glyph_part_tArrayUnownedHandle (IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		public HarfBuzz.ot_math_glyph_part_t[] ToArray (int length)
		{
			return ToNullableArray (length) ?? throw new InvalidOperationException ("Handle is invalid");
		}

		public HarfBuzz.ot_math_glyph_part_t[] ToNullableArray (int length)
		{
			if (IsInvalid)
				return null;

			// The argument sets how many structs are read. For length 2 with a 20-byte struct,
			// elements come from handle and handle+20.
			var array = new HarfBuzz.ot_math_glyph_part_t[length];
			var next = handle;
			for (int i = 0; i < length; i++)
			{
				// OwnedCopy asks GObject for a boxed copy of the registered type, so each element
				// is later released with BoxedFree rather than through this array.
				var structHandle = new Internal.ot_math_glyph_part_tUnownedHandle (next).OwnedCopy ();
				array[i] = new HarfBuzz.ot_math_glyph_part_t (structHandle);
				next += Marshal.SizeOf<Internal.ot_math_glyph_part_tData> ();
			}
			return array;
		}

		protected override bool ReleaseHandle ()
		{
			// The handle is constructed as not owning its memory, so SafeHandle does not invoke
			// this; it throws if reached.
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class ot_math_glyph_part_tArrayOwnedHandle : ot_math_glyph_part_tArrayHandle
	{
		ot_math_glyph_part_tArrayOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static ot_math_glyph_part_tArrayOwnedHandle Create (HarfBuzz.ot_math_glyph_part_t[] data)
		{
			int size = Marshal.SizeOf<ot_math_glyph_part_tData> ();
			// One contiguous block is allocated for all elements. Each source element's native
			// bytes are marshaled out and written into the next slot, one struct size apart.
			var ptr = Marshal.AllocHGlobal (size * data.Length);
			var next = ptr;
			for (int i = 0; i < data.Length; i++)
			{
				Marshal.StructureToPtr (Marshal.PtrToStructure<ot_math_glyph_part_tData> (data[i].Handle.DangerousGetHandle ()), next, false);
				next += size;
			}
			return new ot_math_glyph_part_tArrayOwnedHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			// The block came from AllocHGlobal, so it must be returned with FreeHGlobal and not
			// with a GLib or GObject free.
			Marshal.FreeHGlobal (handle);
			return true;
		}
	}
}
