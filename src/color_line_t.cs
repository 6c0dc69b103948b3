/*
 * Wraps a native colour-line record as a GObject boxed record. It can be made empty through the
 * parameterless constructor, from an existing handle, or by GObject through
 * InstanceFactory.Create. Unlike blobs or fonts it reports no memory pressure. Equality and
 * hashing follow the handle, and Dispose releases it.
 */
using System;
using GLib;
using GObject;
using HarfBuzz.Internal;

namespace HarfBuzz
{

	public sealed partial class color_line_t : BoxedRecord, GTypeProvider, InstanceFactory, IEquatable<color_line_t>, IDisposable
	{

		public color_line_tOwnedHandle Handle { get; }

		public color_line_t (color_line_tOwnedHandle handle) : base ()
		{
			Handle = handle;
		}

		/// <summary>
		/// Makes a record through color_line_tManagedHandle.Create and casts it to the owned handle
		/// type that the main constructor takes.
		/// </summary>
		public color_line_t () : this ((color_line_tOwnedHandle) color_line_tManagedHandle.Create ())
		{
		}

		/// <summary>
		/// Ownership follows the ownsHandle flag: owned handles are wrapped directly, and others go
		/// through FromUnowned.
		/// </summary>
		static object InstanceFactory.Create (nint handle, bool ownsHandle)
		{
			return new color_line_t (ownsHandle ? new color_line_tOwnedHandle (handle) : color_line_tOwnedHandle.FromUnowned (handle));
		}

		public static GObject.Type GetGType ()
		{
			return (GObject.Type) Internal.color_line_t.GetGType();
		}

		nint BoxedRecord.GetHandle ()
		{
			return Handle.DangerousGetHandle ();
		}

		public bool Equals (color_line_t other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj)
		{
			if (object.ReferenceEquals (this, obj)) return true;
			if (obj is not color_line_t o) return false;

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
