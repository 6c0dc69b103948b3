/*
 * Wraps a native font handle as a GObject boxed record used for scaling, positioning and shaping.
 * Both construction routes report memory pressure for the font. GObject creates wrappers through
 * InstanceFactory.Create and reads the pointer back through BoxedRecord.GetHandle. Equality,
 * hashing and Dispose defer to the handle.
 */
using System;
using GLib;
using GObject;
using HarfBuzz.Internal;

namespace HarfBuzz
{
	/// <summary>
	/// Data type for scaling, positioning and shaping fonts.
	/// </summary>
	public sealed class font_t : BoxedRecord, GTypeProvider, InstanceFactory, IEquatable<font_t>, IDisposable
	{

		public font_tOwnedHandle Handle { get; }

		public font_t (font_tOwnedHandle handle) : base ()
		{
			Handle = handle;
			Handle.SetMemoryPressure ();
		}

		static object InstanceFactory.Create (nint handle, bool ownsHandle)
		{
			// Owned pointers become a new owned handle, and unowned ones are wrapped through
			// FromUnowned, so disposal matches who holds the reference.
			return new font_t (ownsHandle ? new font_tOwnedHandle (handle) : font_tOwnedHandle.FromUnowned (handle));
		}

		public static GObject.Type GetGType ()
		{
			return (GObject.Type) Internal.font_t.GetGType();
		}

		nint BoxedRecord.GetHandle ()
		{
			return Handle.DangerousGetHandle ();
		}

		public bool Equals (font_t other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj)
		{
			if (object.ReferenceEquals (this, obj)) return true;
			if (obj is not font_t o) return false;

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
