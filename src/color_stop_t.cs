/*
 * Wraps a native colour-stop record as a GObject boxed record that exposes its Offset. A new stop
 * is made through color_stop_tManagedHandle.Create. GObject can also wrap an existing pointer
 * through InstanceFactory.Create, owned or not. No memory pressure is reported. Equality and
 * hashing go by handle, and Dispose frees it.
 */
using System;
using GLib;
using GObject;
using HarfBuzz.Internal;

namespace HarfBuzz
{

	public sealed class color_stop_t : BoxedRecord, GTypeProvider, InstanceFactory, IEquatable<color_stop_t>, IDisposable
	{

		public color_stop_tOwnedHandle Handle { get; }

		public color_stop_t (color_stop_tOwnedHandle handle) : base ()
		{
			Handle = handle;
		}

		public color_stop_t () : this ((color_stop_tOwnedHandle) color_stop_tManagedHandle.Create ())
		{
		}

		static object InstanceFactory.Create (nint handle, bool ownsHandle)
		{
			return new color_stop_t (ownsHandle ? new color_stop_tOwnedHandle (handle) : color_stop_tOwnedHandle.FromUnowned (handle));
		}

		public static GObject.Type GetGType ()
		{
			return (GObject.Type) Internal.color_stop_t.GetGType();
		}

		/// <summary>
		/// Offset is stored only in the native record; each get and set crosses to the handle, so
		/// writes are seen by every wrapper sharing that handle.
		/// </summary>
		public float Offset {
			get {
				return Handle.GetOffset ();
			}
			set {
				Handle.SetOffset (value);
			}
		}

		nint BoxedRecord.GetHandle ()
		{
			return Handle.DangerousGetHandle ();
		}

		public bool Equals (color_stop_t other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj)
		{
			if (object.ReferenceEquals (this, obj)) return true;
			if (obj is not color_stop_t o) return false;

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
