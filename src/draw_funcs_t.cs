/*
 * Wraps a native draw-functions object as a boxed record that GObject can create and hand back. It
 * reports memory pressure whenever a wrapper is built. It is compared and hashed by its handle,
 * and disposing it releases only that handle.
 */
using System;
using GLib;
using GObject;
using HarfBuzz.Internal;

namespace HarfBuzz
{

	public sealed class draw_funcs_t : BoxedRecord, GTypeProvider, InstanceFactory, IEquatable<draw_funcs_t>, IDisposable
	{

		public draw_funcs_tOwnedHandle Handle { get; }

		public draw_funcs_t (draw_funcs_tOwnedHandle handle) : base ()
		{
			Handle = handle;
			Handle.SetMemoryPressure ();
		}

		static object InstanceFactory.Create (nint handle, bool ownsHandle)
		{
			// Chooses an owned handle when ownsHandle is true and FromUnowned otherwise, so the
			// wrapper matches the caller's ownership.
			return new draw_funcs_t (ownsHandle ? new draw_funcs_tOwnedHandle (handle) : draw_funcs_tOwnedHandle.FromUnowned (handle));
		}

		public static GObject.Type GetGType ()
		{
			return (GObject.Type) Internal.draw_funcs_t.GetGType();
		}

		nint BoxedRecord.GetHandle ()
		{
			return Handle.DangerousGetHandle ();
		}

		public bool Equals (draw_funcs_t other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj)
		{
			if (object.ReferenceEquals (this, obj)) return true;
			if (obj is not draw_funcs_t o) return false;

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
