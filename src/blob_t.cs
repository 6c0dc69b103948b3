/*
 * Wraps a native blob handle as a boxed record that the GObject type system can build and pass
 * back. Instances come either from the public constructor or from InstanceFactory.Create. Both
 * routes report memory pressure for the handle. Equality, hashing and Dispose all defer to that
 * handle.
 */
using System;
using GLib;
using GObject;
using HarfBuzz.Internal;

namespace HarfBuzz
{

	public sealed partial class blob_t : BoxedRecord, GTypeProvider, InstanceFactory, IEquatable<blob_t>, IDisposable
	{

		public blob_tOwnedHandle Handle { get; }

		public blob_t (blob_tOwnedHandle handle) : base ()
		{
			Handle = handle;
			Handle.SetMemoryPressure ();
		}

		/// <summary>
		/// When ownsHandle is true the new owned handle takes the pointer; otherwise it is wrapped
		/// through FromUnowned.
		/// </summary>
		static object InstanceFactory.Create (nint handle, bool ownsHandle)
		{
			return new blob_t (ownsHandle ? new blob_tOwnedHandle (handle) : blob_tOwnedHandle.FromUnowned (handle));
		}

		public static GObject.Type GetGType ()
		{
			return (GObject.Type) Internal.blob_t.GetGType();
		}

		nint BoxedRecord.GetHandle ()
		{
			return Handle.DangerousGetHandle ();
		}

		public bool Equals (blob_t other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj)
		{
			if (object.ReferenceEquals (this, obj)) return true;
			if (obj is not blob_t o) return false;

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
