/*
 * Wraps a native variation record held by an owned handle. Value is read and written straight
 * through the handle. String has the native side write the variation's text and replaces the
 * caller's array with one holding it. Equality and hashing compare handles rather than
 * field contents.
 */
namespace HarfBuzz
{
    using System;
    using System.Runtime.CompilerServices;
    
    public sealed class variation_t
    {
        public Internal.variation_tOwnedHandle Handle { get; }
        #nullable enable
        public variation_t(Internal.variation_tOwnedHandle handle)
        {
            Handle = handle;
        }
        public variation_t() : this(Internal.variation_tOwnedHandle.Create())
        {
        }
        /// <summary>
        /// Each get and set goes to the native record through the handle; nothing is cached on the
        /// managed side.
        /// </summary>
        public float Value
        {
            get
            {
                return Handle.GetValue();
            }
            set
            {
                Handle.SetValue(value);
            }
        }
        
        /// <summary>
        /// Records the library version that introduced this call.
        /// </summary>
        [VersionAttribute("1.4.2")]
        public void String(ref global::System.String[] buf)
        {
            var buf_native = new byte[128];
            Internal.variation_t.String(Handle, buf_native, (uint)buf_native.Length);
            // The native call fills a caller-allocated, NUL-terminated buffer; the ref array is
            // replaced with one holding its text.
            buf = new[] { System.Text.Encoding.UTF8.GetString(buf_native, 0, Array.IndexOf(buf_native, (byte)0)) };
        }
        
        public bool Equals(variation_t? other)
        {
            if (other is null)
                return false;
    
            if (ReferenceEquals(this, other))
                return true;
    
            return Handle.Equals(other.Handle);
        }
    
        public override bool Equals(object? obj)
        {
            if (!ReferenceEquals(this, obj) && !(obj is variation_t other && Equals(other)))
                return false;
    
            return true;
        }
    
        public override int GetHashCode()
        {
            return Handle.GetHashCode();
        }
    }
}
