/*
 * Wraps the native font-extents record that font callbacks fill in, holding only its owned handle.
 * It is a plain class with no GType and no Dispose. Equality and hashing go by the handle.
 */
using System;
using HarfBuzz.Internal;

namespace HarfBuzz
{
	/// <summary>
	/// Font extents to be filled by font callbacks.
	/// </summary>
	public sealed class font_extents_t
	{

		public font_extents_tOwnedHandle Handle { get; }

		public font_extents_t (font_extents_tOwnedHandle handle)
		{
			Handle = handle;
		}

		/// <summary>
		/// Allocates an empty record through the handle's Create.
		/// </summary>
		public font_extents_t () : this (font_extents_tOwnedHandle.Create ())
		{
		}

		public bool Equals (font_extents_t other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj)
		{
			if (object.ReferenceEquals (this, obj)) return true;
			if (obj is not font_extents_t o) return false;

			return Equals (o);
		}

		public override int GetHashCode ()
		{
			return Handle.GetHashCode ();
		}
	}
}
