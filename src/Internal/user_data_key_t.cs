/*
 * Wraps native user-data-key structs in SafeHandle types that differ in who frees the memory.
 * Owned handles release through GObject's boxed free for the type from GetGType, and unowned
 * handles are never released. The managed variant pairs GLib.Malloc with GLib.Free. Array handles
 * either copy each element of a native block into its own owned handle or pack managed values into
 * one HGlobal block.
 */
using System;
using System.Runtime.InteropServices;

namespace HarfBuzz.Internal {
	public class user_data_key_t
	{
		[DllImport("HarfBuzz", EntryPoint = "hb_gobject_user_data_key_get_type")]
		public static extern nuint GetGType ();
	}

	/// <summary>
	/// A zero pointer counts as invalid, and ownership is fixed by the ownsHandle flag passed to
	/// SafeHandle.
	/// </summary>
	public abstract class user_data_key_tHandle : SafeHandle, IEquatable<user_data_key_tHandle>
	{
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected user_data_key_tHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
		
		/// <summary>
		/// Boxed-copies the pointed-to struct so the returned owned handle can be freed
		/// independently of this one.
		/// </summary>
		public user_data_key_tOwnedHandle OwnedCopy ()
		{
			return new user_data_key_tOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) user_data_key_t.GetGType (), handle));
		}
		
		public user_data_key_tUnownedHandle UnownedCopy ()
		{
			return new user_data_key_tUnownedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) user_data_key_t.GetGType (), handle));
		}

		/// <summary>
		/// Compares raw pointers, so handles of different ownership are equal when they wrap the
		/// same address. GetHashCode hashes that same pointer to stay consistent.
		/// </summary>
		public bool Equals (user_data_key_tHandle other)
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

			var tmp = obj as user_data_key_tHandle;
			return tmp == null ? false : Equals (tmp);
		}
		
		public override int GetHashCode ()
		{
			return handle.GetHashCode ();
		}
	}

	public class user_data_key_tUnownedHandle : user_data_key_tHandle
	{
		private static user_data_key_tUnownedHandle nullHandle;
		
		/// <summary>
		/// Created lazily on first access, it wraps a zero pointer, so IsInvalid reports true.
		/// </summary>
		public static user_data_key_tUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new user_data_key_tUnownedHandle ()); }
		}
		
		internal user_data_key_tUnownedHandle() : base(false) {}
		
		public user_data_key_tUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			// These handles are constructed with ownsHandle false, so SafeHandle does not call
			// this on disposal.
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class user_data_key_tOwnedHandle : user_data_key_tHandle
	{
		internal user_data_key_tOwnedHandle() : base(true) {}
		
		public user_data_key_tOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Boxed-copies a pointer this code does not own, giving a handle that may be freed.
		/// </summary>
		public static user_data_key_tOwnedHandle FromUnowned (IntPtr ptr)
		{
			return new user_data_key_tOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) user_data_key_t.GetGType (), ptr));
		}

		protected override bool ReleaseHandle ()
		{
			GObject.Internal.Functions.BoxedFree ((GObject.Type) user_data_key_t.GetGType (), handle);
			return true;
		}
	}
	
	public class user_data_key_tManagedHandle : user_data_key_tOwnedHandle
	{
		private user_data_key_tManagedHandle (IntPtr handle) : base (handle)
		{
		}
		
		/// <summary>
		/// Allocates one struct with GLib.Malloc and writes a default struct into it. fDeleteOld is
		/// false because the fresh memory holds no earlier struct.
		/// </summary>
		public static user_data_key_tManagedHandle Create ()
		{
			var data_out = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<user_data_key_tData> ());
			Marshal.StructureToPtr (new user_data_key_tData (), data_out, false);
			return new user_data_key_tManagedHandle (data_out);
		}

		/// <summary>
		/// The memory came from GLib.Malloc in Create, so it goes back through GLib.Free instead of
		/// the inherited boxed free.
		/// </summary>
		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}

	public abstract class user_data_key_tArrayHandle : SafeHandle
	{
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected user_data_key_tArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
	}

		public class user_data_key_tArrayUnownedHandle : user_data_key_tArrayHandle
	{
		private static user_data_key_tArrayUnownedHandle nullHandle;
		
		public static user_data_key_tArrayUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new user_data_key_tArrayUnownedHandle ()); }
		}

		private int length;

		internal user_data_key_tArrayUnownedHandle() : base(false) {}

		public user_data_key_tArrayUnownedHandle (IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}
		
		/// <summary>
		/// Same as ToNullableArray, but a zero pointer is an error.
		/// </summary>
		public HarfBuzz.user_data_key_t[] ToArray (int length)
		{
			var rval = ToNullableArray (length);
			if (rval == null) throw new InvalidOperationException ("Handle is invalid");
			return rval;
		}
		
		/// <summary>
		/// Returns null for a zero pointer. Otherwise element i starts at handle plus i times the
		/// struct size; with a 16-byte struct, element 2 would start at offset 32. Each element is
		/// boxed-copied so the returned objects own their memory.
		/// </summary>
		public HarfBuzz.user_data_key_t[] ToNullableArray (int length)
		{
			if (IsInvalid)
				return null;
				
			var count = length;
			var rval = new HarfBuzz.user_data_key_t [count];
			var data = handle;
			for (int i=0; i<count; i++) {
				var handle = new user_data_key_tUnownedHandle (data).OwnedCopy();
				rval[i] = new HarfBuzz.user_data_key_t (handle);
				data += Marshal.SizeOf<user_data_key_tData> ();
			}
			return rval;
		}

		protected override bool ReleaseHandle ()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}

	public class user_data_key_tArrayOwnedHandle : user_data_key_tArrayHandle
	{
		private user_data_key_tArrayOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}
		
		/// <summary>
		/// Copies each element's struct from its own handle, in order, into one HGlobal block of
		/// size times count bytes. Every element handle must still be open, since
		/// DangerousGetHandle reads the pointer without taking a reference.
		/// </summary>
		public static user_data_key_tArrayOwnedHandle Create (HarfBuzz.user_data_key_t[] data)
		{
			int data_size = Marshal.SizeOf<user_data_key_tData> ();
			var data_out = Marshal.AllocHGlobal (data_size * data.Length);
			var data_ptr = data_out;
			for (int i = 0; i < data.Length; i++) {
				Marshal.StructureToPtr (Marshal.PtrToStructure<user_data_key_tData> (data[i].Handle.DangerousGetHandle ()), data_ptr, false);
				data_ptr += data_size;
			}
			return new user_data_key_tArrayOwnedHandle (data_out);
		}

		protected override bool ReleaseHandle ()
		{
			Marshal.FreeHGlobal (handle);
			return true;
		}
	}
}
