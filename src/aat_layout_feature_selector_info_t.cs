/*
 * Wraps a native AAT feature-selector info record in a plain class that keeps only its owned
 * handle. The Enable and Disable selectors are read and written straight through that handle.
 * Unlike the boxed records here, it registers no GType and has no Dispose. Equality and hashing go
 * by the handle, so two wrappers over one handle compare equal.
 */
using System;
using GLib;
using HarfBuzz.Internal;

namespace HarfBuzz
{

	public sealed partial class aat_layout_feature_selector_info_t
	{

		public aat_layout_feature_selector_info_tOwnedHandle Handle { get; }

		public aat_layout_feature_selector_info_t (aat_layout_feature_selector_info_tOwnedHandle handle)
		{
			Handle = handle;
		}

		/// <summary>
		/// Allocates a fresh record through the handle's Create and hands it to the main
		/// constructor.
		/// </summary>
		public aat_layout_feature_selector_info_t () : this (aat_layout_feature_selector_info_tOwnedHandle.Create ())
		{
		}

		public aat_layout_feature_selector_t Enable {
			get {
				return Handle.GetEnable ();
			}
			set {
				Handle.SetEnable (value);
			}
		}

		public aat_layout_feature_selector_t Disable {
			get {
				return Handle.GetDisable ();
			}
			set {
				Handle.SetDisable (value);
			}
		}

		/// <summary>
		/// Null gives false, the same instance gives true, and otherwise the two handles decide.
		/// </summary>
		public bool Equals (aat_layout_feature_selector_info_t other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj)
		{
			if (object.ReferenceEquals (this, obj)) return true;
			if (obj is not aat_layout_feature_selector_info_t o) return false;

			return Equals (o);
		}

		public override int GetHashCode ()
		{
			return Handle.GetHashCode ();
		}
	}
}
