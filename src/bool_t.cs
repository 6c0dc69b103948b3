/*
 * Holds the library's integer boolean as a value type whose single int sits at offset 0, giving it
 * the same layout as that int. It converts implicitly to and from int, with no range check.
 * Equality and hashing compare only the stored int, so values 1 and 2 are unequal although both
 * are nonzero.
 */
using System;
using System.Runtime.InteropServices;

namespace HarfBuzz
{

	[StructLayout (LayoutKind.Explicit)]
	public readonly struct bool_t : IEquatable<bool_t>
	{

		[FieldOffset (0)]
		readonly int _value;

		public bool_t (int value)
		{
			this._value = value;
		}

		public static implicit operator int(bool_t o)
		{
			return o._value;
		}

		public static implicit operator bool_t(int o)
		{
			return new bool_t (o);
		}

		public override string ToString()
		{
			var builder = new System.Text.StringBuilder();
			builder.Append ("bool_t");
			builder.Append (" { ");
			// PrintMembers always returns false, so ToString always yields "bool_t { }" and never
			// shows the value.
			if (PrintMembers(builder))
			{
				builder.Append(' ');
			}
			builder.Append ('}');
			return builder.ToString();
		}

		private bool PrintMembers(System.Text.StringBuilder builder)
		{
			return false;
		}

		public static bool operator !=(bool_t left, bool_t right) { return !(left == right); }
		public static bool operator ==(bool_t left, bool_t right) { return left.Equals(right); }

		public override int GetHashCode()
		{
			return System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(_value);
		}

		public override bool Equals(object obj)
		{
			return obj is bool_t && Equals((bool_t)obj);
		}

		public bool Equals(bool_t other)
		{
			return System.Collections.Generic.EqualityComparer<int>.Default.Equals(_value, other._value);
		}
	}
}
