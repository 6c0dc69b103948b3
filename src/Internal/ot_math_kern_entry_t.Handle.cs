/*
 * Wraps a pointer to one native math kern-entry struct and exposes its max correction height and
 * kern value. Each accessor rejects a closed or zero handle and marshals the whole struct, and
 * setters write the changed copy back. The unowned handle borrows its pointer and can Copy it via
 * Memdup2 into GLib memory owned by a new handle. That owned handle frees with GLib Free. Equality
 * and hashing compare addresses.
 */
using System;
using System.Runtime.InteropServices;
using HarfBuzz;

namespace HarfBuzz.Internal
{
	public abstract class ot_math_kern_entry_tHandle : SafeHandle
	{
		public sealed override bool IsInvalid { get { return handle == IntPtr.Zero; } }

		protected ot_math_kern_entry_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public int GetMaxCorrectionHeight ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			var data = Marshal.PtrToStructure<ot_math_kern_entry_tData> (handle);
			return data.MaxCorrectionHeight;
		}

		public void SetMaxCorrectionHeight (int value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			// The struct is copied out, one field is changed and the copy is written back, so the
			// kern value is kept.
			var data = Marshal.PtrToStructure<ot_math_kern_entry_tData> (handle);
			data.MaxCorrectionHeight = value;
			Marshal.StructureToPtr<ot_math_kern_entry_tData> (data, handle, false);
		}

		public int GetKernValue ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			var data = Marshal.PtrToStructure<ot_math_kern_entry_tData> (handle);
			return data.KernValue;
		}

		public void SetKernValue (int value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");

			var data = Marshal.PtrToStructure<ot_math_kern_entry_tData> (handle);
			data.KernValue = value;
			Marshal.StructureToPtr<ot_math_kern_entry_tData> (data, handle, false);
		}

		public bool Equals (ot_math_kern_entry_tHandle other)
		{
			if (other == null)
				return false;

			// Reference identity short-circuits the check; distinct handles are equal only when
			// they wrap the same address.
			if (this == other)
				return true;

			return handle.Equals (other.handle);
		}

		public override bool Equals (object obj)
		{
			if (this == obj)
				return true;

			if (obj is not ot_math_kern_entry_tHandle handle)
				return false;

			return Equals (handle);
		}

		public override int GetHashCode ()
		{
			// The hash depends on the address, consistent with Equals.
			return handle.GetHashCode ();
		}
	}

	public class ot_math_kern_entry_tUnownedHandle : ot_math_kern_entry_tHandle
	{
		static ot_math_kern_entry_tUnownedHandle nullHandle;
		/// <summary>
		/// The shared instance keeps a zero handle, so every accessor on it throws.
		/// </summary>
		public static ot_math_kern_entry_tUnownedHandle NullHandle => nullHandle ??= new ot_math_kern_entry_tUnownedHandle ();

		internal ot_math_kern_entry_tUnownedHandle () : base (false) {}

		public ot_math_kern_entry_tUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		public ot_math_kern_entry_tOwnedHandle Copy ()
		{
			int size = Marshal.SizeOf<ot_math_kern_entry_tData> ();
			// Memdup2 duplicates one struct's bytes into GLib memory that the returned owned
			// handle frees.
			return new ot_math_kern_entry_tOwnedHandle (GLib.Functions.Memdup2 (handle, (UIntPtr)size));
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class ot_math_kern_entry_tOwnedHandle : ot_math_kern_entry_tHandle
	{
		internal ot_math_kern_entry_tOwnedHandle () : base (true) {}

		public ot_math_kern_entry_tOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static ot_math_kern_entry_tOwnedHandle Create ()
		{
			var size = (UIntPtr) Marshal.SizeOf<ot_math_kern_entry_tData> ();
			var value = new ot_math_kern_entry_tData ();
			// A zero-initialized struct goes into GLib memory, which pairs with the GLib Free used
			// on release.
			var ptr = GLib.Functions.Malloc (size);
			Marshal.StructureToPtr<ot_math_kern_entry_tData> (value, ptr, false);

			return new ot_math_kern_entry_tOwnedHandle (ptr);
		}

		public void CopyTo (IntPtr ptr)
		{
			// Copies this struct over the target, which must hold room for one struct.
			var data = Marshal.PtrToStructure<ot_math_kern_entry_tData> (handle);
			Marshal.StructureToPtr<ot_math_kern_entry_tData> (data, ptr, false);
		}

		public ot_math_kern_entry_tUnownedHandle UnownedCopy ()
		{
			int size = Marshal.SizeOf<ot_math_kern_entry_tData> ();
			// The duplicate goes to a handle that does not free memory, so it stays allocated
			// afterwards.
			return new ot_math_kern_entry_tUnownedHandle (GLib.Functions.Memdup2 (handle, (UIntPtr)size));
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
