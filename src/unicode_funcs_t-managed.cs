using System;
using System.Runtime.CompilerServices;
using GLib;

namespace HarfBuzz 
{
	public sealed partial class unicode_funcs_t : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<unicode_funcs_t>, IDisposable {
	
		public Internal.unicode_funcs_tOwnedHandle Handle {get;}

		public unicode_funcs_t(Internal.unicode_funcs_tOwnedHandle handle)
		{
			Handle = handle;
			Handle.SetMemoryPressure();
		}
			
		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle)
			=> new unicode_funcs_t(ownsHandle ? new Internal.unicode_funcs_tOwnedHandle (handle) : Internal.unicode_funcs_tOwnedHandle.FromUnowned (handle));

		public static GObject.Type GetGType() => (GObject.Type) Internal.unicode_funcs_t.GetGType();

		IntPtr GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();

		public bool Equals (unicode_funcs_t other)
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
				return obj is unicode_funcs_t other && Equals(other);

			return true;
		}

		public override int GetHashCode ()
			=> Handle.GetHashCode();

		public void Dispose() => Handle.Dispose();
		}
}
