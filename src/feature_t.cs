/*
 * Wraps the native feature record: a value applied across the cluster range from Start to End. A
 * new record comes from feature_tManagedHandle.Create, and GObject can wrap existing pointers
 * through InstanceFactory.Create. All fields live in the native record. String turns the feature
 * into text through the native call. Equality, hashing and Dispose follow the handle.
 */
using System;
using GLib;
using GObject;
using HarfBuzz.Internal;

namespace HarfBuzz
{
	/// <summary>
	/// The structure that holds information about requested
	/// feature application. The feature will be applied with the given value to all
	/// glyphs which are in clusters between start (inclusive) and end (exclusive).
	/// </summary>
	public sealed class feature_t : BoxedRecord, GTypeProvider, InstanceFactory, IEquatable<feature_t>, IDisposable
	{

		public feature_tOwnedHandle Handle { get; }

		public feature_t (feature_tOwnedHandle handle) : base ()
		{
			Handle = handle;
		}

		public feature_t () : this ((feature_tOwnedHandle) feature_tManagedHandle.Create ())
		{
		}

		static object InstanceFactory.Create (nint handle, bool ownsHandle)
		{
			return new feature_t (ownsHandle ? new feature_tOwnedHandle (handle) : feature_tOwnedHandle.FromUnowned (handle));
		}

		public static GObject.Type GetGType ()
		{
			return (GObject.Type) Internal.feature_t.GetGType();
		}

		/// <summary>
		/// Value is the setting applied to the feature; the getter and setter pass it straight to
		/// the native record.
		/// </summary>
		public uint Value {
			get {
				return Handle.GetValue ();
			}
			set {
				Handle.SetValue (value);
			}
		}

		/// <summary>
		/// Start is the inclusive first cluster; Constants.FEATURE_GLOBAL_START gives 0.
		/// </summary>
		public uint Start {
			get {
				return Handle.GetStart ();
			}
			set {
				Handle.SetStart (value);
			}
		}

		/// <summary>
		/// End is exclusive, so Start 2 and End 5 cover clusters 2, 3 and 4; the same Start and End
		/// cover nothing.
		/// </summary>
		public uint End {
			get {
				return Handle.GetEnd ();
			}
			set {
				Handle.SetEnd (value);
			}
		}

		/// <summary>
		/// Has the native String write the feature's text into a caller-allocated, NUL-terminated
		/// buffer and returns an array holding that text.
		/// </summary>
		[Version ("0.9.5")]
		public void String (out string[] buf)
		{
			var buf_ptr = new byte[128];
			Internal.feature_t.String (Handle, buf_ptr, (uint) buf_ptr.Length);
			buf = new[] { System.Text.Encoding.UTF8.GetString (buf_ptr, 0, Array.IndexOf (buf_ptr, (byte) 0)) };
		}

		nint BoxedRecord.GetHandle ()
		{
			return Handle.DangerousGetHandle ();
		}

		public bool Equals (feature_t other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj)
		{
			if (object.ReferenceEquals (this, obj)) return true;
			if (obj is not feature_t o) return false;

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
