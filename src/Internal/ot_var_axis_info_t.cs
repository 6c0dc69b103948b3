/*
 * Wraps native variation-axis-info structs that are registered as a GObject boxed type, so copying
 * and freeing go through BoxedCopy and BoxedFree with the GType from GetGType. Field access reads
 * the whole struct from the handle and writes it back after a change, and throws once the handle
 * is closed or zero. Owned handles free their memory on release; unowned ones only point at memory
 * held elsewhere. Unowned arrays are turned into managed wrappers by boxed-copying every element,
 * and owned arrays are packed into one AllocHGlobal block. A record allocated here with GLib
 * Malloc is freed with GLib Free.
 */
using System;
using System.Runtime.InteropServices;
using GLib;
using GObject;
using HarfBuzz;
using HarfBuzz.Internal;

namespace HarfBuzz.Internal {

	public class ot_var_axis_info_t
	{
		public ot_var_axis_info_t () {}
		/// <summary>
		/// Native lookup of the boxed type id; every copy and free in this file passes it so
		/// GObject picks the matching copy and free functions.
		/// </summary>
		[DllImport("HarfBuzz", EntryPoint = "hb_gobject_ot_var_axis_info_get_type")]
    	public static extern nuint GetGType();
	}

	public abstract class ot_var_axis_info_tHandle : SafeHandle, IEquatable<ot_var_axis_info_tHandle>
	{
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected ot_var_axis_info_tHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle) { }
		/// <summary>
		/// Boxed-copies the struct; the returned handle frees the copy when released, independent
		/// of this handle's lifetime.
		/// </summary>
		public ot_var_axis_info_tOwnedHandle OwnedCopy ()
		{
			return new ot_var_axis_info_tOwnedHandle (GObject.Internal.Functions.BoxedCopy(ot_var_axis_info_t.GetGType(), handle));
		}

		public ot_var_axis_info_tUnownedHandle UnownedCopy ()
		{
			// Also a boxed copy, but the wrapping handle never frees it on release, so the copy's
			// lifetime is left to whoever receives it.
			return new ot_var_axis_info_tUnownedHandle (GObject.Internal.Functions.BoxedCopy(ot_var_axis_info_t.GetGType(), handle));
		}

		public uint GetAxisIndex ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_info_tData val = Marshal.PtrToStructure<ot_var_axis_info_tData>(handle);
			return val.AxisIndex;
		}

		/// <summary>
		/// The struct is read whole first so that writing it back changes only AxisIndex and keeps
		/// the other fields.
		/// </summary>
		public void SetAxisIndex (uint value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_info_tData val = Marshal.PtrToStructure<ot_var_axis_info_tData>(handle);
			val.AxisIndex = value;
			Marshal.StructureToPtr (val, handle, false);
		}

		public uint GetTag ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_info_tData val = Marshal.PtrToStructure<ot_var_axis_info_tData>(handle);
			return val.Tag;
		}

		public void SetTag (uint value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_info_tData val = Marshal.PtrToStructure<ot_var_axis_info_tData>(handle);
			val.Tag = value;
			Marshal.StructureToPtr (val, handle, false);
		}

		public uint GetNameId ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_info_tData val = Marshal.PtrToStructure<ot_var_axis_info_tData>(handle);
			return val.NameId;
		}

		public void SetNameId (uint value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_info_tData val = Marshal.PtrToStructure<ot_var_axis_info_tData>(handle);
			val.NameId = value;
			Marshal.StructureToPtr (val, handle, false);
		}

		/// <summary>
		/// The stored value is returned as ot_var_axis_flags_t without being checked against the
		/// enum's defined members.
		/// </summary>
		public ot_var_axis_flags_t GetFlags ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_info_tData val = Marshal.PtrToStructure<ot_var_axis_info_tData>(handle);
			return val.Flags;
		}

		public void SetFlags (ot_var_axis_flags_t value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_info_tData val = Marshal.PtrToStructure<ot_var_axis_info_tData>(handle);
			val.Flags = value;
			Marshal.StructureToPtr (val, handle, false);
		}

		/// <summary>
		/// MinValue, DefaultValue and MaxValue are independent floats; setting one does not check
		/// or adjust the other two.
		/// </summary>
		public float GetMinValue ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_info_tData val = Marshal.PtrToStructure<ot_var_axis_info_tData>(handle);
			return val.MinValue;
		}

		public void SetMinValue (float value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_info_tData val = Marshal.PtrToStructure<ot_var_axis_info_tData>(handle);
			val.MinValue = value;
			Marshal.StructureToPtr (val, handle, false);
		}

		public float GetDefaultValue ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_info_tData val = Marshal.PtrToStructure<ot_var_axis_info_tData>(handle);
			return val.DefaultValue;
		}

		public void SetDefaultValue (float value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_info_tData val = Marshal.PtrToStructure<ot_var_axis_info_tData>(handle);
			val.DefaultValue = value;
			Marshal.StructureToPtr (val, handle, false);
		}

		public float GetMaxValue ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_info_tData val = Marshal.PtrToStructure<ot_var_axis_info_tData>(handle);
			return val.MaxValue;
		}

		public void SetMaxValue (float value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ot_var_axis_info_tData val = Marshal.PtrToStructure<ot_var_axis_info_tData>(handle);
			val.MaxValue = value;
			Marshal.StructureToPtr (val, handle, false);
		}

		/// <summary>
		/// Compares native addresses, so two handle objects over the same struct are equal;
		/// GetHashCode hashes the same address to match.
		/// </summary>
		public bool Equals(ot_var_axis_info_tHandle other)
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
			ot_var_axis_info_tHandle val = obj as ot_var_axis_info_tHandle;
			return val != null && Equals (val);
		}

		public override int GetHashCode ()
		{
			return handle.GetHashCode ();
		}
	}

	public class ot_var_axis_info_tUnownedHandle : ot_var_axis_info_tHandle {
		/// <summary>
		/// Lazily created shared handle with a zero pointer; it is invalid, so field access on it
		/// throws.
		/// </summary>
		static ot_var_axis_info_tUnownedHandle nullHandle;
		public static ot_var_axis_info_tUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new ot_var_axis_info_tUnownedHandle ()); }
		}

		internal ot_var_axis_info_tUnownedHandle() : base (false) {}
		public ot_var_axis_info_tUnownedHandle(IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Not reached through normal disposal, because SafeHandle skips ReleaseHandle when
		/// ownsHandle is false.
		/// </summary>
		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class ot_var_axis_info_tOwnedHandle : ot_var_axis_info_tHandle {
	internal ot_var_axis_info_tOwnedHandle() : base (true) {}
		public ot_var_axis_info_tOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Takes a boxed copy of memory owned elsewhere, so the caller's pointer stays with its
		/// owner and the new handle frees only the copy.
		/// </summary>
		public static ot_var_axis_info_tOwnedHandle FromUnowned (IntPtr ptr)
		{
			return new ot_var_axis_info_tOwnedHandle (GObject.Internal.Functions.BoxedCopy(ot_var_axis_info_t.GetGType(), ptr));
		}
		protected override bool ReleaseHandle ()
		{
			// Frees through the boxed type's free function, the counterpart of BoxedCopy.
			GObject.Internal.Functions.BoxedFree (ot_var_axis_info_t.GetGType(), handle);
			return true;
		}
	}

	/// <summary>
	/// Owned handle for a struct allocated here rather than copied from native code.
	/// </summary>
	public class ot_var_axis_info_tManagedHandle : ot_var_axis_info_tOwnedHandle
	{
		ot_var_axis_info_tManagedHandle (IntPtr handle) : base (handle) {}
		public static ot_var_axis_info_tManagedHandle Create ()
		{
			// Allocated with GLib Malloc and filled with a default struct so every field starts at
			// its default value.
			nint ptr = GLib.Functions.Malloc((nuint)Marshal.SizeOf<ot_var_axis_info_tData>());
			Marshal.StructureToPtr(new ot_var_axis_info_tData(), ptr, false);
			return new ot_var_axis_info_tManagedHandle (ptr);
		}
		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}


	public abstract class ot_var_axis_info_tArrayHandle : SafeHandle
	{
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected ot_var_axis_info_tArrayHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle) { }
	}

	public class ot_var_axis_info_tArrayUnownedHandle : ot_var_axis_info_tArrayHandle {
		static ot_var_axis_info_tArrayUnownedHandle nullHandle;
		public static ot_var_axis_info_tArrayUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new ot_var_axis_info_tArrayUnownedHandle ()); }
		}
		int length;

		internal ot_var_axis_info_tArrayUnownedHandle() : base (false) {}
		public ot_var_axis_info_tArrayUnownedHandle(IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		public HarfBuzz.ot_var_axis_info_t[] ToArray (int length)
		{
			return ToNullableArray (length) ?? throw new InvalidOperationException ("Handle is invalid");
		}

		/// <summary>
		/// Reads length elements starting at the handle, stepping by the struct size, and
		/// boxed-copies each one so the managed results do not depend on the source block; an
		/// invalid handle yields null.
		/// </summary>
		public HarfBuzz.ot_var_axis_info_t[] ToNullableArray (int length)
		{
			if (IsInvalid)
					return null;

			var res = new HarfBuzz.ot_var_axis_info_t[length];
			IntPtr ptr = handle;
			for(int i = 0; i < length; i++)
			{
				// For length 2 and struct size s this copies from handle and then from handle + s.
				ot_var_axis_info_tOwnedHandle msValue1 = new ot_var_axis_info_tUnownedHandle(ptr).OwnedCopy ();
				res [i] = new HarfBuzz.ot_var_axis_info_t(msValue1);
				ptr += Marshal.SizeOf<ot_var_axis_info_tData>();
			}
			return res;
		}

		protected override bool ReleaseHandle()
		{
			throw new Exception("UnownedHandle must not be freed");
		}
	}
	public class ot_var_axis_info_tArrayOwnedHandle : ot_var_axis_info_tArrayHandle {

		ot_var_axis_info_tArrayOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static ot_var_axis_info_tArrayOwnedHandle Create (HarfBuzz.ot_var_axis_info_t[] data)
		{
			int elementSize = Marshal.SizeOf<ot_var_axis_info_tData>();
			// One block for all elements, elementSize × data.Length bytes long, owned by the
			// returned handle.
			IntPtr block = Marshal.AllocHGlobal(elementSize * data.Length);
			IntPtr currentBlock = block;
			for (int i = 0; i < data.Length; i++)
			{
				Marshal.StructureToPtr(Marshal.PtrToStructure<ot_var_axis_info_tData>(data[i].Handle.DangerousGetHandle()), currentBlock, false);
				currentBlock += elementSize;
			}
			return new ot_var_axis_info_tArrayOwnedHandle (block);
		}

		protected override bool ReleaseHandle ()
		{
			// Pairs with the AllocHGlobal in Create.
			Marshal.FreeHGlobal (handle);
			return true;
		}

	}
}
