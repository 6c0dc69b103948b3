/*
 * Wraps native variation-axis structs in handles whose field access reads and rewrites the whole
 * struct at the handle's address. Owned handles allocate and free with GLib Malloc, Memdup2 and
 * Free; unowned handles point at memory held elsewhere and never free it. Unowned arrays become
 * managed wrappers through a byte copy of each element, and managed arrays are packed back into
 * one AllocHGlobal block that its owner frees with FreeHGlobal.
 */
using System;
using System.Runtime.InteropServices;
using GLib;
using GObject;
using HarfBuzz;
using HarfBuzz.Internal;

namespace HarfBuzz.Internal {

	public class ot_var_axis_t
	{
		public ot_var_axis_t () {}
	}

	/// <summary>
	/// Base for owned and unowned handles; a zero pointer is invalid, which is also the state
	/// before SetHandle is called.
	/// </summary>
	public abstract class ot_var_axis_tHandle : SafeHandle
	{
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected ot_var_axis_tHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle) { }

		/// <summary>
		/// Throws if closed or zero, otherwise loads a full copy of the struct and returns only its
		/// Tag.
		/// </summary>
		public uint GetTag ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_tData val = Marshal.PtrToStructure<ot_var_axis_tData>(handle);
			return val.Tag;
		}

		/// <summary>
		/// Loads the full struct, replaces Tag and stores it back, leaving NameId and the range
		/// values as they were.
		/// </summary>
		public void SetTag (uint value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_tData val = Marshal.PtrToStructure<ot_var_axis_tData>(handle);
			val.Tag = value;
			Marshal.StructureToPtr (val, handle, false);
		}

		public uint GetNameId ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_tData val = Marshal.PtrToStructure<ot_var_axis_tData>(handle);
			return val.NameId;
		}

		public void SetNameId (uint value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_tData val = Marshal.PtrToStructure<ot_var_axis_tData>(handle);
			val.NameId = value;
			Marshal.StructureToPtr (val, handle, false);
		}

		public float GetMinValue ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_tData val = Marshal.PtrToStructure<ot_var_axis_tData>(handle);
			return val.MinValue;
		}

		/// <summary>
		/// No setter compares MinValue, DefaultValue and MaxValue with each other, so each may be
		/// changed on its own.
		/// </summary>
		public void SetMinValue (float value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_tData val = Marshal.PtrToStructure<ot_var_axis_tData>(handle);
			val.MinValue = value;
			Marshal.StructureToPtr (val, handle, false);
		}

		public float GetDefaultValue ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_tData val = Marshal.PtrToStructure<ot_var_axis_tData>(handle);
			return val.DefaultValue;
		}

		public void SetDefaultValue (float value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_tData val = Marshal.PtrToStructure<ot_var_axis_tData>(handle);
			val.DefaultValue = value;
			Marshal.StructureToPtr (val, handle, false);
		}

		public float GetMaxValue ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_tData val = Marshal.PtrToStructure<ot_var_axis_tData>(handle);
			return val.MaxValue;
		}

		public void SetMaxValue (float value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_tData val = Marshal.PtrToStructure<ot_var_axis_tData>(handle);
			val.MaxValue = value;
			Marshal.StructureToPtr (val, handle, false);
		}

		/// <summary>
		/// Handles are equal when they hold the same native address, even if they are different
		/// objects; the hash code uses that same address.
		/// </summary>
		public bool Equals(ot_var_axis_tHandle other)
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
			ot_var_axis_tHandle val = obj as ot_var_axis_tHandle;
			return val != null && Equals (val);
		}

		public override int GetHashCode ()
		{
			return handle.GetHashCode ();
		}
	}

	public class ot_var_axis_tUnownedHandle : ot_var_axis_tHandle {
		static ot_var_axis_tUnownedHandle nullHandle;
		/// <summary>
		/// Lazily created shared handle over a zero pointer; being invalid, any field access on it
		/// throws.
		/// </summary>
		public static ot_var_axis_tUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new ot_var_axis_tUnownedHandle ()); }
		}

		internal ot_var_axis_tUnownedHandle() : base (false) {}
		public ot_var_axis_tUnownedHandle(IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Duplicates the struct's bytes into fresh GLib memory; the returned owner frees that copy
		/// with GLib Free and the original stays where it was.
		/// </summary>
		public ot_var_axis_tOwnedHandle Copy ()
		{
			int structSize = Marshal.SizeOf<ot_var_axis_tData>();
			return new ot_var_axis_tOwnedHandle (GLib.Functions.Memdup2(handle, (nuint)structSize));
		}

		protected override bool ReleaseHandle ()
		{
			// SafeHandle does not call this for handles created with ownsHandle false, so ordinary
			// disposal never throws here.
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class ot_var_axis_tOwnedHandle : ot_var_axis_tHandle {
	internal ot_var_axis_tOwnedHandle() : base (true) {}
		public ot_var_axis_tOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static ot_var_axis_tOwnedHandle Create ()
		{
			// The allocation is filled with a default-valued struct so every field starts at its
			// default.
			IntPtr ptr = GLib.Functions.Malloc((nuint)Marshal.SizeOf<ot_var_axis_tData>());
			Marshal.StructureToPtr(new ot_var_axis_tData(), ptr, false);
			return new ot_var_axis_tOwnedHandle (ptr);
		}

		public void CopyTo (IntPtr ptr)
		{
			// Writes one whole struct to the destination, which must have room for it; its
			// previous contents are overwritten, not freed.
			Marshal.StructureToPtr(Marshal.PtrToStructure<ot_var_axis_tData>(handle), ptr, false);
		}

		public ot_var_axis_tUnownedHandle UnownedCopy ()
		{
			int structSize = Marshal.SizeOf<ot_var_axis_tData>();
			// Duplicates the bytes like Copy, but wraps them in a handle that does not free them
			// on release.
			return new ot_var_axis_tUnownedHandle (GLib.Functions.Memdup2(handle, (nuint)structSize));
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}


	public abstract class ot_var_axis_tArrayHandle : SafeHandle
	{
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected ot_var_axis_tArrayHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle) { }
	}

	public class ot_var_axis_tArrayUnownedHandle : ot_var_axis_tArrayHandle {
		static ot_var_axis_tArrayUnownedHandle nullHandle;
		public static ot_var_axis_tArrayUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new ot_var_axis_tArrayUnownedHandle ()); }
		}
		int length;

		internal ot_var_axis_tArrayUnownedHandle() : base (false) {}
		public ot_var_axis_tArrayUnownedHandle(IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		public HarfBuzz.ot_var_axis_t[] ToArray (int length)
		{
			return ToNullableArray (length) ?? throw new InvalidOperationException ("Handle is invalid");
		}

		/// <summary>
		/// Walks length elements from the handle at struct-size steps and byte-copies each into its
		/// own owned memory, so the array outlives the source block; an invalid handle returns
		/// null.
		/// </summary>
		public HarfBuzz.ot_var_axis_t[] ToNullableArray (int length)
		{
			if (IsInvalid)
					return null;

			var res = new HarfBuzz.ot_var_axis_t[length];
			IntPtr ptr = handle;
			for(int i = 0; i < length; i++)
			{
				// With length 3 and struct size s, the copies come from offsets 0, s and 2s.
				ot_var_axis_tOwnedHandle msValue1 = new ot_var_axis_tUnownedHandle(ptr).Copy ();
				res [i] = new HarfBuzz.ot_var_axis_t(msValue1);
				ptr += Marshal.SizeOf<ot_var_axis_tData>();
			}
			return res;
		}

		protected override bool ReleaseHandle()
		{
			throw new Exception("UnownedHandle must not be freed");
		}
	}
	public class ot_var_axis_tArrayOwnedHandle : ot_var_axis_tArrayHandle {

		ot_var_axis_tArrayOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static ot_var_axis_tArrayOwnedHandle Create (HarfBuzz.ot_var_axis_t[] data)
		{
			int elementSize = Marshal.SizeOf<ot_var_axis_tData>();
			// Sized for every element at once; for an array of n elements the block is n ×
			// elementSize bytes.
			IntPtr block = Marshal.AllocHGlobal(elementSize * data.Length);
			IntPtr currentBlock = block;
			for (int i = 0; i < data.Length; i++)
			{
				// Reads each element's native struct through its handle and writes it into the
				// slot at offset i × elementSize.
				Marshal.StructureToPtr(Marshal.PtrToStructure<ot_var_axis_tData>(data[i].Handle.DangerousGetHandle()), currentBlock, false);
				currentBlock += elementSize;
			}
			return new ot_var_axis_tArrayOwnedHandle (block);
		}

		protected override bool ReleaseHandle ()
		{
			// Pairs with the AllocHGlobal in Create.
			Marshal.FreeHGlobal (handle);
			return true;
		}
	}
}
