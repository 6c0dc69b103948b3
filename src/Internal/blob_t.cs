/*
 * Wraps a native blob registered as a GObject boxed type, whose type id comes from the native
 * get-type entry point. Both kinds of copy go through GObject boxed copy, and the owned handle
 * releases its pointer with boxed free for that same type. FromUnowned turns a borrowed pointer
 * into an owned one by copying, leaving the original with its owner. Handle equality compares raw
 * pointers.
 */
namespace HarfBuzz.Internal
{
    using System;
    using System.Runtime.InteropServices;
    
    public partial class blob_t
    {
        
        [DllImport("HarfBuzz", EntryPoint = "hb_gobject_blob_get_type")]
        public static extern nuint GetGType();

        public blob_t() {
        }
    }

    public abstract partial class blob_tHandle : SafeHandle, global::System.IEquatable<blob_tHandle> {
        public sealed override bool IsInvalid => handle == IntPtr.Zero;
        protected blob_tHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
        {
        }

        public blob_tOwnedHandle OwnedCopy()
        {
            // Makes a boxed copy that the returned handle releases with boxed free when disposed.
            return new blob_tOwnedHandle(GObject.Internal.Functions.BoxedCopy((GObject.Type)blob_t.GetGType(), handle));
        }
        public blob_tUnownedHandle UnownedCopy()
        {
            // Also makes a boxed copy, but the returned handle never frees it, so releasing that
            // copy falls to whoever takes the pointer.
            return new blob_tUnownedHandle(GObject.Internal.Functions.BoxedCopy((GObject.Type)blob_t.GetGType(), handle));
        }

        public bool Equals(blob_tHandle? other)
        {
            if (other is null)
                return false;
    
            if (ReferenceEquals(this, other))
                return true;
    
            // Pointer comparison: two handles are equal only when they refer to the same native
            // address.
            return handle.Equals(other.handle);
        }
    
        public override bool Equals(object? obj)
        {
            if (!ReferenceEquals(this, obj) && !(obj is blob_tHandle other && Equals(other)))
                return false;
    
            return true;
        }
    
        public override int GetHashCode()
        {
            return handle.GetHashCode();
        }
    }

    public partial class blob_tUnownedHandle : blob_tHandle
    {
        private static blob_tUnownedHandle nullHandle;
        /// <summary>
        /// Shared handle with a zero pointer, created on first use and reporting IsInvalid.
        /// </summary>
        public static blob_tUnownedHandle NullHandle => nullHandle ?? (nullHandle = new blob_tUnownedHandle());
        internal blob_tUnownedHandle() : base(false)
        {
        }

        public blob_tUnownedHandle(nint ptr) : base(false)
        {
            SetHandle(ptr);
        }

        protected override bool ReleaseHandle()
        {
            // Unreachable through normal disposal because ownsHandle is false; throws if invoked
            // directly.
            throw new Exception("UnownedHandle must not be freed");
        }
    }

    public partial class blob_tOwnedHandle : blob_tHandle {
        internal blob_tOwnedHandle() : base(true)
        {
        }

        public blob_tOwnedHandle(nint ptr) : base(true)
        {
            SetHandle(ptr);
        }

        public static blob_tOwnedHandle FromUnowned(nint ptr)
        {
            // Copies rather than adopts, so disposing the result never releases the caller's
            // pointer.
            return new blob_tOwnedHandle(GObject.Internal.Functions.BoxedCopy((GObject.Type)blob_t.GetGType(), ptr));
        }
        /// <summary>
        /// Empty body, so calling it has no effect on garbage collection pressure.
        /// </summary>
        internal void SetMemoryPressure() {
        }
        protected override bool ReleaseHandle()
        {
            // Frees against the same GType used for copying, which boxed copy and boxed free
            // require to match.
            GObject.Internal.Functions.BoxedFree((GObject.Type)blob_t.GetGType(), handle);
            return true;
        }
    }
}
