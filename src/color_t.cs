/*
 * Holds a colour as one uint at offset 0, so it has the same layout as that integer. Implicit
 * conversions to and from uint let raw values pass in and out unchanged. Equality and hashing
 * compare that uint alone.
 */
using System;
using System.Runtime.InteropServices;

namespace HarfBuzz
{

	[StructLayout (LayoutKind.Explicit)]
	public readonly struct color_t : IEquatable<color_t>
	{

		[FieldOffset (0)]
		readonly uint _value;

		public color_t (uint value)
		{
			this._value = value;
		}

		public static implicit operator uint(color_t o)
		{
			return o._value;
		}

		public static implicit operator color_t(uint o)
		{
			return new color_t (o);
		}

		/// <summary>
		/// PrintMembers adds no members, so ToString gives "color_t { }" whatever the stored
		/// colour.
		/// </summary>
		public override string ToString()
		{
			var builder = new System.Text.StringBuilder();
			builder.Append ("color_t");
			builder.Append (" { ");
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

		public static bool operator !=(color_t left, color_t right) { return !(left == right); }
		public static bool operator ==(color_t left, color_t right) { return left.Equals(right); }

		public override int GetHashCode()
		{
			return System.Collections.Generic.EqualityComparer<uint>.Default.GetHashCode(_value);
		}

		public override bool Equals(object obj)
		{
			return obj is color_t && Equals((color_t)obj);
		}

		public bool Equals(color_t other)
		{
			return System.Collections.Generic.EqualityComparer<uint>.Default.Equals(_value, other._value);
		}
	}
}
