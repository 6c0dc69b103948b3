/*
 * Wraps a native shaping buffer registered as a GObject boxed type, whose type id comes from the
 * native get-type entry point. Copies are made with GObject boxed copy and released by the owned
 * handle with boxed free for the same type. FromUnowned copies a borrowed pointer so that disposal
 * never releases the caller's buffer. Unowned handles never release anything, and equality between
 * handles compares raw pointers.
 */
namespace HarfBuzz.Internal
{
    using System;
    using System.Runtime.InteropServices;
    
    public partial class buffer_t
    {
        
        [DllImport("HarfBuzz", EntryPoint = "hb_gobject_buffer_get_type")]
        public static extern nuint GetGType();

        public buffer_t() {
        }
    }

    public abstract partial class buffer_tHandle : SafeHandle, global::System.IEquatable<buffer_tHandle> {
        public sealed override bool IsInvalid => handle == IntPtr.Zero;
        protected buffer_tHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
        {
        }

        public buffer_tOwnedHandle OwnedCopy()
        {
            // The owned copy is released with boxed free for this GType when its handle is
            // disposed.
            return new buffer_tOwnedHandle(GObject.Internal.Functions.BoxedCopy((GObject.Type)buffer_t.GetGType(), handle));
        }
        public buffer_tUnownedHandle UnownedCopy()
        {
            // The returned unowned handle never frees this boxed copy; responsibility passes to
            // whoever keeps the pointer.
            return new buffer_tUnownedHandle(GObject.Internal.Functions.BoxedCopy((GObject.Type)buffer_t.GetGType(), handle));
        }

        public bool Equals(buffer_tHandle? other)
        {
            if (other is null)
                return false;
    
            if (ReferenceEquals(this, other))
                return true;
    
            // Equal only for the same native address; two distinct buffers with identical contents
            // compare unequal.
            return handle.Equals(other.handle);
        }
    
        public override bool Equals(object? obj)
        {
            if (!ReferenceEquals(this, obj) && !(obj is buffer_tHandle other && Equals(other)))
                return false;
    
            return true;
        }
    
        public override int GetHashCode()
        {
            return handle.GetHashCode();
        }
    }

    public partial class buffer_tUnownedHandle : buffer_tHandle
    {
        private static buffer_tUnownedHandle nullHandle;
        /// <summary>
        /// Shared zero-pointer handle created on first use; it is IsInvalid and stands for an
        /// absent buffer.
        /// </summary>
        public static buffer_tUnownedHandle NullHandle => nullHandle ?? (nullHandle = new buffer_tUnownedHandle());
        internal buffer_tUnownedHandle() : base(false)
        {
        }

        public buffer_tUnownedHandle(nint ptr) : base(false)
        {
            SetHandle(ptr);
        }

        protected override bool ReleaseHandle()
        {
            // Not reached through disposal because ownsHandle is false; throws if invoked
            // directly.
            throw new Exception("UnownedHandle must not be freed");
        }
    }

    public partial class buffer_tOwnedHandle : buffer_tHandle {
        internal buffer_tOwnedHandle() : base(true)
        {
        }

        public buffer_tOwnedHandle(nint ptr) : base(true)
        {
            SetHandle(ptr);
        }

        public static buffer_tOwnedHandle FromUnowned(nint ptr)
        {
            // Copies instead of adopting, which lets callback wrappers own a buffer while native
            // code keeps its own pointer.
            return new buffer_tOwnedHandle(GObject.Internal.Functions.BoxedCopy((GObject.Type)buffer_t.GetGType(), ptr));
        }
        /// <summary>
        /// Empty body; calling it changes nothing.
        /// </summary>
        internal void SetMemoryPressure() {
        }
        protected override bool ReleaseHandle()
        {
            // Uses the same GType as the copies, since boxed free must be given the type the value
            // was copied as.
            GObject.Internal.Functions.BoxedFree((GObject.Type)buffer_t.GetGType(), handle);
            return true;
        }
    }
}
