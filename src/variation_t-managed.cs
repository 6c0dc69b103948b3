using System;
using System.Runtime.CompilerServices;
using GLib;
using GObject;

namespace HarfBuzz 
{
	public sealed partial class variation_t{
		public Internal.variation_tOwnedHandle Handle {get;}

		public variation_t(Internal.variation_tOwnedHandle handle) {
			Handle = handle;
			}

		public variation_t ():this (Internal.variation_tOwnedHandle.Create())
		{
		}

		public float Value {
			get => Handle.GetValue();
			set => Handle.SetValue(value);
		}

		[Version ("1.4.2")]
		public void String (ref string[] buf)
		{
			Internal.variation_t.String (Handle, out var __outBuf, out var __outSize);
			buf = __outBuf.ConvertToStringArray() ?? throw new NullReferenceException("Unexpected null value");
			__outBuf.Size = (int) __outSize;
		}

		public bool Equals (variation_t other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj)
		{
			if (!ReferenceEquals(this, obj))
				return obj is variation_t other && Equals(other);

			return true;
		}

		public override int GetHashCode ()
			=> Handle.GetHashCode();

		}
}
