/*
 * Wraps the drawing state record: the path's starting point and the current pen point, each as a
 * float pair. A fresh state comes from draw_state_tManagedHandle.Create; existing pointers come in
 * through InstanceFactory.Create. No memory pressure is reported. Reads and writes go straight to
 * the native record, and equality, hashing and Dispose follow the handle.
 */
using System;
using GLib;
using GObject;
using HarfBuzz.Internal;

namespace HarfBuzz
{
	/// <summary>
	/// Current drawing state for draw interface.
	/// </summary>
	public sealed class draw_state_t : BoxedRecord, GTypeProvider, InstanceFactory, IEquatable<draw_state_t>, IDisposable
	{

		public draw_state_tOwnedHandle Handle { get; }

		public draw_state_t (draw_state_tOwnedHandle handle) : base ()
		{
			Handle = handle;
		}

		public draw_state_t () : this ((draw_state_tOwnedHandle) draw_state_tManagedHandle.Create ())
		{
		}

		static object InstanceFactory.Create (nint handle, bool ownsHandle)
		{
			return new draw_state_t (ownsHandle ? new draw_state_tOwnedHandle (handle) : draw_state_tOwnedHandle.FromUnowned (handle));
		}

		public static GObject.Type GetGType ()
		{
			return (GObject.Type) Internal.draw_state_t.GetGType();
		}

		/// <summary>
		/// The path start coordinates are held only in the native record, and there is no managed
		/// cache. Setting PathStartX through one wrapper is visible through any other wrapper on
		/// the same handle.
		/// </summary>
		public float PathStartX {
			get {
				return Handle.GetPathStartX ();
			}
			set {
				Handle.SetPathStartX (value);
			}
		}

		public float PathStartY {
			get {
				return Handle.GetPathStartY ();
			}
			set {
				Handle.SetPathStartY (value);
			}
		}

		/// <summary>
		/// The current point likewise lives in the record. Setting CurrentX does not touch CurrentY
		/// or the path start, so each coordinate must be written on its own.
		/// </summary>
		public float CurrentX {
			get {
				return Handle.GetCurrentX ();
			}
			set {
				Handle.SetCurrentX (value);
			}
		}

		public float CurrentY {
			get {
				return Handle.GetCurrentY ();
			}
			set {
				Handle.SetCurrentY (value);
			}
		}

		nint BoxedRecord.GetHandle ()
		{
			return Handle.DangerousGetHandle ();
		}

		public bool Equals (draw_state_t other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj)
		{
			if (object.ReferenceEquals (this, obj)) return true;
			if (obj is not draw_state_t o) return false;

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
