/*
 * Wraps the native variation struct, a tag plus a float value, in SafeHandle types with field
 * accessors, copying and ownership rules. Owned handles free with GLib.Free memory that came from
 * GLib.Malloc or Memdup2, and unowned handles are never released. Array handles either copy each
 * element of a native block into its own owned handle or pack managed values into an HGlobal
 * block.
 */
using System;
using System.Runtime.InteropServices;

namespace HarfBuzz.Internal {
	public class variation_t
	{
		/// <summary>
		/// Fills buf with the variation's text form; size tells the native side how many bytes buf
		/// can hold.
		/// </summary>
		[DllImport("HarfBuzz", EntryPoint = "hb_variation_to_string")]
		[Version("1.4.2")]
		public static extern void String (variation_tHandle variation, [Out] byte[] buf, uint size);
	}

	public abstract class variation_tHandle : SafeHandle
	{
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected variation_tHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
			
		/// <summary>
		/// Each getter marshals the whole struct from native memory and returns one field. Each
		/// setter reads the struct, changes one field and writes it back, so the other field keeps
		/// its value.
		/// </summary>
		public uint GetTag()
		{
			// Closed or zero-pointer handles throw rather than read released or absent memory.
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			return Marshal.PtrToStructure<variation_tData> (handle).Tag;
		}
		public void SetTag(uint value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<variation_tData> (handle);
			data.Tag = value;
			Marshal.StructureToPtr (data, handle, false);
		}
		public float GetValue()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			return Marshal.PtrToStructure<variation_tData> (handle).Value;
		}
		public void SetValue(float value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<variation_tData> (handle);
			data.Value = value;
			Marshal.StructureToPtr (data, handle, false);
		}

		/// <summary>
		/// Compares raw pointers only, so a Memdup2 copy with identical contents is not equal to
		/// its source.
		/// </summary>
		public bool Equals (variation_tHandle other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals (this, other))
				return true;
				
			return handle.Equals (other.handle);
		}

		public override bool Equals (object obj)
		{
			if (ReferenceEquals (this, obj))
				return true;

			var tmp = obj as variation_tHandle;
			return tmp == null ? false : Equals (tmp);
		}
		
		public override int GetHashCode ()
		{
			return handle.GetHashCode ();
		}
	}

	public class variation_tUnownedHandle : variation_tHandle
	{
		private static variation_tUnownedHandle nullHandle;
		
		public static variation_tUnownedHandle NullHandle {
			// Created lazily, it wraps a zero pointer, so IsInvalid is true and the accessors
			// throw.
			get { return nullHandle ?? (nullHandle = new variation_tUnownedHandle ()); }
		}
		
		internal variation_tUnownedHandle() : base(false) {}
		
		public variation_tUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}
		
		/// <summary>
		/// Duplicates the struct bytes with Memdup2, giving an owned copy independent of the memory
		/// this handle points at.
		/// </summary>
		public variation_tOwnedHandle Copy ()
		{
			int length = Marshal.SizeOf<variation_tData> ();
			return new variation_tOwnedHandle (GLib.Functions.Memdup2 (handle, (nuint)length));
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class variation_tOwnedHandle : variation_tHandle
	{
		internal variation_tOwnedHandle() : base(true) {}
		
		public variation_tOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Allocates one struct with GLib.Malloc and fills it with a default struct, so both the
		/// tag and the value are zero.
		/// </summary>
		public static variation_tOwnedHandle Create ()
		{
			int length = Marshal.SizeOf<variation_tData> ();
			var data_out = GLib.Functions.Malloc ((nuint) length);
			Marshal.StructureToPtr (new variation_tData (), data_out, false);
			return new variation_tOwnedHandle (data_out);
		}

		/// <summary>
		/// Writes this struct into caller-provided memory, which must hold at least one
		/// variation_tData.
		/// </summary>
		public void CopyTo (System.IntPtr ptr)
		{
			var unownedData = Marshal.PtrToStructure<variation_tData> (handle);
			Marshal.StructureToPtr (unownedData, ptr, false);
		}
		
		public variation_tUnownedHandle UnownedCopy ()
		{
			int length = Marshal.SizeOf<variation_tData> ();
			return new variation_tUnownedHandle (GLib.Functions.Memdup2 (handle, (nuint)length));
		}

		/// <summary>
		/// Matches the GLib.Malloc in Create and the Memdup2 in Copy.
		/// </summary>
		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
	
	public abstract class variation_tArrayHandle : SafeHandle
	{
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected variation_tArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
	}

		public class variation_tArrayUnownedHandle : variation_tArrayHandle
	{
		private static variation_tArrayUnownedHandle nullHandle;
		
		public static variation_tArrayUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new variation_tArrayUnownedHandle ()); }
		}

		private int length;

		internal variation_tArrayUnownedHandle() : base(false) {}

		public variation_tArrayUnownedHandle (IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}
		
		public HarfBuzz.variation_t[] ToArray (int length)
		{
			var rval = ToNullableArray (length);
			if (rval == null) throw new InvalidOperationException ("Handle is invalid");
			return rval;
		}
		
		/// <summary>
		/// Returns null for a zero pointer. Otherwise it walks length elements, stepping by the
		/// struct size each time, and copies each one so the returned values own their memory.
		/// </summary>
		public HarfBuzz.variation_t[] ToNullableArray (int length)
		{
			if (IsInvalid)
				return null;
				
			var count = length;
			var rval = new HarfBuzz.variation_t [count];
			var data = handle;
			for (int i=0; i<count; i++) {
				var handle = new variation_tUnownedHandle (data).Copy();
				rval[i] = new HarfBuzz.variation_t (handle);
				data += Marshal.SizeOf<variation_tData> ();
			}
			return rval;
		}

		protected override bool ReleaseHandle ()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}

	public class variation_tArrayOwnedHandle : variation_tArrayHandle
	{
		private variation_tArrayOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}
		
		/// <summary>
		/// Packs the structs of all elements back to back into one HGlobal block, which FreeHGlobal
		/// releases. Each element's handle must still be open, because DangerousGetHandle reads the
		/// pointer directly.
		/// </summary>
		public static variation_tArrayOwnedHandle Create (HarfBuzz.variation_t[] data)
		{
			int data_size = Marshal.SizeOf<variation_tData> ();
			var data_out = Marshal.AllocHGlobal (data_size * data.Length);
			var data_ptr = data_out;
			for (int i = 0; i < data.Length; i++) {
				var data_in = Marshal.PtrToStructure<variation_tData> (data[i].Handle.DangerousGetHandle ());
				Marshal.StructureToPtr (data_in, data_ptr, false);
				data_ptr += data_size;
			}
			return new variation_tArrayOwnedHandle (data_out);
		}

		protected override bool ReleaseHandle ()
		{
			Marshal.FreeHGlobal (handle);
			return true;
		}
	}
}
