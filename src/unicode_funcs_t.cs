/*
 * Holds a native boxed record through an owned handle and exposes it to the GObject type system
 * and instance factory. When the factory is told the caller keeps ownership, it copies the pointer
 * with FromUnowned rather than taking it over. Disposing the wrapper therefore releases only
 * memory the wrapper holds. Equality and hashing follow the handle, not the wrapper object.
 */
namespace HarfBuzz
{
    using System;
    using System.Runtime.CompilerServices;
    
    public sealed class unicode_funcs_t : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, global::System.IEquatable<unicode_funcs_t>, global::System.IDisposable
    {
        #pragma warning disable CS8632 // https://github.com/gircore/gir.core/issues/723
        public Internal.unicode_funcs_tOwnedHandle Handle { get; }
        #pragma warning restore CS8632
        #nullable enable
        public unicode_funcs_t(Internal.unicode_funcs_tOwnedHandle handle)
        {
            Handle = handle;
            Handle.SetMemoryPressure();
        }
        static object GObject.InstanceFactory.Create(nint handle, bool ownsHandle)
        {
            // ownsHandle true means the pointer is adopted as is; false means a separate owned
            // copy is made, and the original stays with its owner.
            return new unicode_funcs_t(ownsHandle ? new Internal.unicode_funcs_tOwnedHandle(handle) : Internal.unicode_funcs_tOwnedHandle.FromUnowned(handle));
        }

        public static new GObject.Type GetGType() => (GObject.Type)Internal.unicode_funcs_t.GetGType();
        nint GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();
    
        public bool Equals(unicode_funcs_t? other)
        {
            if (other is null)
                return false;
    
            if (ReferenceEquals(this, other))
                return true;
    
            return Handle.Equals(other.Handle);
        }
    
        public override bool Equals(object? obj)
        {
            // True for the same reference; otherwise true only when obj is this type and its
            // handle compares equal.
            if (!ReferenceEquals(this, obj) && !(obj is unicode_funcs_t other && Equals(other)))
                return false;
    
            return true;
        }
    
        public override int GetHashCode()
        {
            return Handle.GetHashCode();
        }
        
        /// <summary>
        /// Releases the native record through the handle, after which Handle is closed and the
        /// wrapper should not be used.
        /// </summary>
        public void Dispose()
        {
            Handle.Dispose();
        }
    }
}
