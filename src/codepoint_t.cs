/*
 * Wraps a 32-bit unsigned codepoint value at offset 0 so it has the same layout as a uint.
 * Implicit conversions to and from uint accept any value, including Constants.CODEPOINT_INVALID.
 * Equality and hashing compare the raw uint only.
 */
using System;
using System.Runtime.InteropServices;

namespace HarfBuzz
{

	[StructLayout (LayoutKind.Explicit)]
	public readonly struct codepoint_t : IEquatable<codepoint_t>
	{

		[FieldOffset (0)]
		readonly uint _value;

		public codepoint_t (uint value)
		{
			this._value = value;
		}

		public static implicit operator uint(codepoint_t o)
		{
			return o._value;
		}

		public static implicit operator codepoint_t(uint o)
		{
			return new codepoint_t (o);
		}

		/// <summary>
		/// PrintMembers writes nothing and returns false, so every value prints as "codepoint_t {
		/// }", for example both 65 and 0xFFFFFFFF.
		/// </summary>
		public override string ToString()
		{
			var builder = new System.Text.StringBuilder();
			builder.Append ("codepoint_t");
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

		public static bool operator !=(codepoint_t left, codepoint_t right) { return !(left == right); }
		public static bool operator ==(codepoint_t left, codepoint_t right) { return left.Equals(right); }

		public override int GetHashCode()
		{
			return System.Collections.Generic.EqualityComparer<uint>.Default.GetHashCode(_value);
		}

		public override bool Equals(object obj)
		{
			return obj is codepoint_t && Equals((codepoint_t)obj);
		}

		public bool Equals(codepoint_t other)
		{
			return System.Collections.Generic.EqualityComparer<uint>.Default.Equals(_value, other._value);
		}
	}
}
