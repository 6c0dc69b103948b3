/*
 * Wraps a native font-functions object as a boxed record that GObject can construct and unwrap.
 * Every wrapper reports memory pressure when it is built. Equality and hashing use the handle, so
 * separate wrappers over one object compare equal. Dispose releases only that handle.
 */
using System;
using GLib;
using GObject;
using HarfBuzz.Internal;

namespace HarfBuzz
{

	public sealed class font_funcs_t : BoxedRecord, GTypeProvider, InstanceFactory, IEquatable<font_funcs_t>, IDisposable
	{

		public font_funcs_tOwnedHandle Handle { get; }

		public font_funcs_t (font_funcs_tOwnedHandle handle) : base ()
		{
			Handle = handle;
			Handle.SetMemoryPressure ();
		}

		static object InstanceFactory.Create (nint handle, bool ownsHandle)
		{
			// The ownsHandle flag decides between taking the pointer as owned and wrapping it
			// through FromUnowned.
			return new font_funcs_t (ownsHandle ? new font_funcs_tOwnedHandle (handle) : font_funcs_tOwnedHandle.FromUnowned (handle));
		}

		public static GObject.Type GetGType ()
		{
			return (GObject.Type) Internal.font_funcs_t.GetGType();
		}

		nint BoxedRecord.GetHandle ()
		{
			return Handle.DangerousGetHandle ();
		}

		public bool Equals (font_funcs_t other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj)
		{
			if (object.ReferenceEquals (this, obj)) return true;
			if (obj is not font_funcs_t o) return false;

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
