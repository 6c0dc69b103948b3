/*
 * Wraps one 32-bit unsigned number as a value type that converts implicitly to and from uint, so
 * it can be passed wherever a uint is expected. Equality and hashing both go through the default
 * uint comparer, so two instances are equal exactly when their stored numbers match. The text form
 * names the type but does not show the number.
 */
namespace HarfBuzz
{
    /// <summary>
    /// Explicit layout with the single field at offset 0 keeps the struct the same size and layout
    /// as a bare uint when it is marshalled.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    public readonly struct tag_t : global::System.IEquatable<tag_t>
    {
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        readonly uint _value;
        public tag_t(uint value)
        {
            _value = value;
        }
        public static implicit operator uint(tag_t o) => o._value;
        public static implicit operator tag_t(uint o) => new tag_t(o);
        public override string ToString()
        {
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder();
            builder.Append("tag_t");
            builder.Append(" { ");
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }
        /// <summary>
        /// Returns false, so ToString yields "tag_t { }" and no extra space is added before the
        /// closing brace.
        /// </summary>
        private bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            return false;
        }
        public static bool operator !=(tag_t left, tag_t right)
        {
            return !(left == right);
        }
        public static bool operator ==(tag_t left, tag_t right)
        {
            return left.Equals(right);
        }
        public override int GetHashCode()
        {
            return global::System.Collections.Generic.EqualityComparer<uint>.Default.GetHashCode(_value);
        }
        public override bool Equals(object obj)
        {
            return obj is tag_t && Equals((tag_t)obj);
        }
        public bool Equals(tag_t other)
        {
            return global::System.Collections.Generic.EqualityComparer<uint>.Default.Equals(_value, other._value);
        }
    }
}
