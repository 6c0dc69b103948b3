/*
 * Wraps native name-entry structs in handles that either own their memory or only point at memory
 * held elsewhere. Every getter and setter reads the whole struct from the pointer, so the handle
 * must be open and non-zero first. Owned single handles use GLib Malloc, Memdup2 and Free as one
 * allocator family, while the array owner uses AllocHGlobal and FreeHGlobal. Unowned arrays become
 * managed wrappers by copying each element.
 */
using System;
using System.Runtime.InteropServices;
using GLib;
using GObject;
using HarfBuzz;
using HarfBuzz.Internal;

namespace HarfBuzz.Internal {

	public class ot_name_entry_t
	{
		public ot_name_entry_t () {}
	}

	/// <summary>
	/// Base for both ownership kinds; a zero pointer counts as invalid, which is also the state of
	/// a handle before SetHandle runs.
	/// </summary>
	public abstract class ot_name_entry_tHandle : SafeHandle
	{
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected ot_name_entry_tHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle) { }

		public uint GetNameId ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_name_entry_tData val = Marshal.PtrToStructure<ot_name_entry_tData>(handle);
			return val.NameId;
		}

		/// <summary>
		/// Read-modify-write: the whole struct is loaded, one field changed and the whole struct
		/// stored back, so the other fields keep their current native values.
		/// </summary>
		public void SetNameId (uint value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_name_entry_tData val = Marshal.PtrToStructure<ot_name_entry_tData>(handle);
			val.NameId = value;
			Marshal.StructureToPtr (val, handle, false);
		}

		public language_tData GetLanguage ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_name_entry_tData val = Marshal.PtrToStructure<ot_name_entry_tData>(handle);
			return val.Language;
		}

		public void SetLanguage (language_tData value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_name_entry_tData val = Marshal.PtrToStructure<ot_name_entry_tData>(handle);
			val.Language = value;
			Marshal.StructureToPtr (val, handle, false);
		}

		/// <summary>
		/// Equality is by native address, so two distinct handle objects over the same memory
		/// compare equal, and GetHashCode hashes that address to stay consistent.
		/// </summary>
		public bool Equals(ot_name_entry_tHandle other)
		{
			if (other == null)
				return false;
			if (this == other)
					return true;
			return handle.Equals(other.handle);
		}

		public override bool Equals (object obj)
		{
			if (this == obj)
				return true;
			ot_name_entry_tHandle val = obj as ot_name_entry_tHandle;
			return val != null && Equals (val);
		}

		public override int GetHashCode ()
		{
			return handle.GetHashCode ();
		}
	}

	public class ot_name_entry_tUnownedHandle : ot_name_entry_tHandle {
		/// <summary>
		/// Lazily created shared handle with a zero pointer; it is invalid, so every getter and
		/// setter on it throws.
		/// </summary>
		static ot_name_entry_tUnownedHandle nullHandle;
		public static ot_name_entry_tUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new ot_name_entry_tUnownedHandle ()); }
		}

		internal ot_name_entry_tUnownedHandle() : base (false) {}
		public ot_name_entry_tUnownedHandle(IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Duplicates the struct's bytes into new GLib memory, so the returned owner frees them
		/// with GLib Free and the original is left untouched.
		/// </summary>
		public ot_name_entry_tOwnedHandle Copy ()
		{
			int structSize = Marshal.SizeOf<ot_name_entry_tData>();
			return new ot_name_entry_tOwnedHandle (GLib.Functions.Memdup2(handle, (nuint)structSize));
		}

		protected override bool ReleaseHandle ()
		{
			// SafeHandle does not call this for a handle built with ownsHandle false, so disposing
			// an unowned handle never reaches this throw.
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class ot_name_entry_tOwnedHandle : ot_name_entry_tHandle {
	internal ot_name_entry_tOwnedHandle() : base (true) {}
		public ot_name_entry_tOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static ot_name_entry_tOwnedHandle Create ()
		{
			// Fills the new memory with a default-valued struct so no field holds uninitialised
			// bytes.
			IntPtr ptr = GLib.Functions.Malloc((nuint)Marshal.SizeOf<ot_name_entry_tData>());
			Marshal.StructureToPtr(new ot_name_entry_tData(), ptr, false);
			return new ot_name_entry_tOwnedHandle (ptr);
		}

		public void CopyTo (IntPtr ptr)
		{
			// The destination must hold at least one struct; its old contents are overwritten
			// without being freed.
			Marshal.StructureToPtr(Marshal.PtrToStructure<ot_name_entry_tData>(handle), ptr, false);
		}

		public ot_name_entry_tUnownedHandle UnownedCopy ()
		{
			int structSize = Marshal.SizeOf<ot_name_entry_tData>();
			return new ot_name_entry_tUnownedHandle (GLib.Functions.Memdup2(handle, (nuint)structSize));
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}


	public abstract class ot_name_entry_tArrayHandle : SafeHandle
	{
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected ot_name_entry_tArrayHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle) { }
	}

	public class ot_name_entry_tArrayUnownedHandle : ot_name_entry_tArrayHandle {
		static ot_name_entry_tArrayUnownedHandle nullHandle;
		public static ot_name_entry_tArrayUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new ot_name_entry_tArrayUnownedHandle ()); }
		}
		int length;

		internal ot_name_entry_tArrayUnownedHandle() : base (false) {}
		public ot_name_entry_tArrayUnownedHandle(IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		public HarfBuzz.ot_name_entry_t[] ToArray (int length)
		{
			// Same as ToNullableArray, but an invalid handle raises instead of returning null.
			return ToNullableArray (length) ?? throw new InvalidOperationException ("Handle is invalid");
		}

		public HarfBuzz.ot_name_entry_t[] ToNullableArray (int length)
		{
			if (IsInvalid)
					return null;

			// The argument, not the stored field, decides how many elements are read; for length 3
			// and struct size s the offsets read are 0, s and 2s.
			var res = new HarfBuzz.ot_name_entry_t[length];
			IntPtr ptr = handle;
			for(int i = 0; i < length; i++)
			{
				// Each element is duplicated into its own owned memory, so the managed wrappers
				// stay usable after the native block goes away.
				ot_name_entry_tOwnedHandle msValue1 = new ot_name_entry_tUnownedHandle(ptr).Copy ();
				res [i] = new HarfBuzz.ot_name_entry_t(msValue1);
				ptr += Marshal.SizeOf<ot_name_entry_tData>();
			}
			return res;
		}

		protected override bool ReleaseHandle()
		{
			throw new Exception("UnownedHandle must not be freed");
		}
	}
	public class ot_name_entry_tArrayOwnedHandle : ot_name_entry_tArrayHandle {

		ot_name_entry_tArrayOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static ot_name_entry_tArrayOwnedHandle Create (HarfBuzz.ot_name_entry_t[] data)
		{
			int elementSize = Marshal.SizeOf<ot_name_entry_tData>();
			IntPtr block = Marshal.AllocHGlobal(elementSize * data.Length);
			IntPtr currentBlock = block;
			for (int i = 0; i < data.Length; i++)
			{
				Marshal.StructureToPtr(Marshal.PtrToStructure<ot_name_entry_tData>(data[i].Handle.DangerousGetHandle()), currentBlock, false);
				currentBlock += elementSize;
			}
			return new ot_name_entry_tArrayOwnedHandle (block);
		}

		protected override bool ReleaseHandle ()
		{
			// Frees with the allocator family Create used.
			Marshal.FreeHGlobal (handle);
			return true;
		}
	}
}
