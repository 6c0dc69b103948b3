/*
 * Wraps a native boxed record through an owned handle and exposes it to the GObject type system
 * and instance factory. A new wrapper either takes a given handle or builds a fresh record through
 * the managed-handle factory. Factory-created instances adopt or copy the native pointer,
 * depending on who owns it. Equality and hashing go by handle, and Dispose releases the handle.
 */
namespace HarfBuzz
{
    using System;
    using System.Runtime.CompilerServices;
    
    public sealed class user_data_key_t : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, global::System.IEquatable<user_data_key_t>, global::System.IDisposable
    {
        #pragma warning disable CS8632 // https://github.com/gircore/gir.core/issues/723
        public Internal.user_data_key_tOwnedHandle Handle { get; }
        #pragma warning restore CS8632
        #nullable enable
        public user_data_key_t(Internal.user_data_key_tOwnedHandle handle)
        {
            Handle = handle;
        }
        /// <summary>
        /// The parameterless constructor creates a fresh record with the managed-handle factory and
        /// stores it cast to the owned-handle type.
        /// </summary>
        public user_data_key_t() : this((Internal.user_data_key_tOwnedHandle)Internal.user_data_key_tManagedHandle.Create())
        {
        }
        static object GObject.InstanceFactory.Create(nint handle, bool ownsHandle)
        {
            // When ownsHandle is false, FromUnowned makes a separate owned copy, so disposing this
            // wrapper never touches the caller's pointer.
            return new user_data_key_t(ownsHandle ? new Internal.user_data_key_tOwnedHandle(handle) : Internal.user_data_key_tOwnedHandle.FromUnowned(handle));
        }

        public static new GObject.Type GetGType() => (GObject.Type)Internal.user_data_key_t.GetGType();
        nint GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();
    
        public bool Equals(user_data_key_t? other)
        {
            if (other is null)
                return false;
    
            if (ReferenceEquals(this, other))
                return true;
    
            return Handle.Equals(other.Handle);
        }
    
        public override bool Equals(object? obj)
        {
            // Reference equality short-circuits; otherwise obj must be this type with an equal
            // handle.
            if (!ReferenceEquals(this, obj) && !(obj is user_data_key_t other && Equals(other)))
                return false;
    
            return true;
        }
    
        public override int GetHashCode()
        {
            return Handle.GetHashCode();
        }
        
        public void Dispose()
        {
            Handle.Dispose();
        }
    }
}
