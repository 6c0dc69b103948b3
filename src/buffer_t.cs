/*
 * Wraps the native text buffer as a boxed record that GObject can construct through
 * InstanceFactory.Create and read back through BoxedRecord.GetHandle. Every construction path
 * reports memory pressure for the handle. Equality and hashing use the handle rather than the
 * wrapper, so two wrappers over one buffer compare equal. Dispose releases only the handle.
 */
using System;
using GLib;
using GObject;
using HarfBuzz.Internal;

namespace HarfBuzz
{
	/// <summary>
	/// The main structure representing the text buffer.
	/// </summary>
	public sealed partial class buffer_t : BoxedRecord, GTypeProvider, InstanceFactory, IEquatable<buffer_t>, IDisposable
	{

		public buffer_tOwnedHandle Handle { get; }

		public buffer_t (buffer_tOwnedHandle handle) : base ()
		{
			Handle = handle;
			Handle.SetMemoryPressure ();
		}

		static object InstanceFactory.Create (nint handle, bool ownsHandle)
		{
			// A true ownsHandle lets the wrapper take the pointer as owned; false routes it
			// through FromUnowned instead.
			return new buffer_t (ownsHandle ? new buffer_tOwnedHandle (handle) : buffer_tOwnedHandle.FromUnowned (handle));
		}

		public static GObject.Type GetGType ()
		{
			return (GObject.Type) Internal.buffer_t.GetGType();
		}

		nint BoxedRecord.GetHandle ()
		{
			return Handle.DangerousGetHandle ();
		}

		public bool Equals (buffer_t other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj)
		{
			if (object.ReferenceEquals (this, obj)) return true;
			if (obj is not buffer_t o) return false;

			return Equals (o);
		}

		public override int GetHashCode ()
		{
			return Handle.GetHashCode ();
		}

		public void Dispose()
		{
			Handle.Dispose();
		}
	}
}
