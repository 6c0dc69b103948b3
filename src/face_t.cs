/*
 * Wraps a native face handle as a GObject boxed record. Both constructors report memory pressure
 * for the face. GObject reaches it through GetGType, InstanceFactory.Create and
 * BoxedRecord.GetHandle. Equality and hashing compare handles, and Dispose releases the handle
 * only.
 */
using System;
using GLib;
using GObject;
using HarfBuzz.Internal;

namespace HarfBuzz
{
	/// <summary>
	/// Data type for holding a face.
	/// </summary>
	public sealed class face_t : BoxedRecord, GTypeProvider, InstanceFactory, IEquatable<face_t>, IDisposable
	{

		public face_tOwnedHandle Handle { get; }

		public face_t (face_tOwnedHandle handle) : base ()
		{
			Handle = handle;
			Handle.SetMemoryPressure ();
		}

		static object InstanceFactory.Create (nint handle, bool ownsHandle)
		{
			// An owned pointer becomes a new owned handle; an unowned one is wrapped through
			// FromUnowned.
			return new face_t (ownsHandle ? new face_tOwnedHandle (handle) : face_tOwnedHandle.FromUnowned (handle));
		}

		public static GObject.Type GetGType ()
		{
			return (GObject.Type) Internal.face_t.GetGType();
		}

		nint BoxedRecord.GetHandle ()
		{
			return Handle.DangerousGetHandle ();
		}

		public bool Equals (face_t other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj)
		{
			if (object.ReferenceEquals (this, obj)) return true;
			if (obj is not face_t o) return false;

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
