using System;
using System.Runtime.CompilerServices;
using GLib;

namespace HarfBuzz 
{
	public sealed partial class user_data_key_t : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<user_data_key_t>, IDisposable {
	
		public Internal.user_data_key_tOwnedHandle Handle {get;}

		public user_data_key_t(Internal.user_data_key_tOwnedHandle handle) => Handle = handle;
			
		public user_data_key_t () 
			: this ((Internal.user_data_key_tOwnedHandle) Internal.user_data_key_tManagedHandle.Create())
		{
		}
		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle)
			=> new user_data_key_t(ownsHandle ? new Internal.user_data_key_tOwnedHandle (handle) : Internal.user_data_key_tOwnedHandle.FromUnowned (handle));

		public static GObject.Type GetGType() => (GObject.Type) Internal.user_data_key_t.GetGType();

		IntPtr GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();

		public bool Equals (user_data_key_t other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj)
		{
			if (!ReferenceEquals(this, obj))
				return obj is user_data_key_t other && Equals(other);

			return true;
		}

		public override int GetHashCode ()
			=> Handle.GetHashCode();

		public void Dispose() => Handle.Dispose();
		}
}
