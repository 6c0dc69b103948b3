/*
 * Gives managed access to a native struct holding a name ID plus an enable and a disable feature
 * selector. Each field accessor marshals the whole struct out of native memory, reads or changes
 * one field, and writes it back. Owned handles allocate with GLib malloc or memdup2 and free with
 * GLib free; unowned handles point at memory another owner frees. Array handles treat a block as
 * contiguous structs: the owned one packs element bytes into one block, and the unowned one copies
 * each element into its own owned handle.
 */
namespace HarfBuzz.Internal
{
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// <para>
    ///   A feature name/selector table entry. 
    /// </para>
    /// </summary>
    public partial class aat_layout_feature_selector_info_t
    {
        public aat_layout_feature_selector_info_t() {
        }
    }

    /// <summary>
    /// <para>
    ///   A feature name/selector table entry. 
    /// </para>
    /// </summary>
    public abstract partial class aat_layout_feature_selector_info_tHandle : SafeHandle {
        /// <summary>
        /// A zero pointer means there is no native struct; every field accessor checks this and
        /// IsClosed before touching memory.
        /// </summary>
        public sealed override bool IsInvalid => handle == IntPtr.Zero;
        protected aat_layout_feature_selector_info_tHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
        {
        }

        /// <summary>
        /// <para>
        ///   The name table Name ID that specifies a string (or strings, 
        ///   for a bitmap of settings). 
        /// </para>
        /// </summary>
        public uint GetNameId()
        {
            // A released handle or one never given a pointer throws InvalidOperationException
            // instead of reading through a zero or freed address.
            if (IsClosed || IsInvalid)
                throw new System.InvalidOperationException("Handle is closed or invalid");
            // Marshals the whole struct out on every call and returns one field, so changes made
            // on the native side are seen on the next read.
            return Marshal.PtrToStructure<aat_layout_feature_selector_info_tData>(handle).NameId;
        }
        /// <summary>
        /// <para>
        ///   The name table Name ID that specifies a string (or strings, 
        ///   for a bitmap of settings). 
        /// </para>
        /// </summary>
        public void SetNameId (uint @value)
        {
            if (IsClosed || IsInvalid)
                throw new System.InvalidOperationException("Handle is closed or invalid");
            // Read-modify-write: the whole struct is copied out, one field is changed, and the
            // whole copy is written back.
            var data = Marshal.PtrToStructure<aat_layout_feature_selector_info_tData>(handle);
            data.NameId = @value;
            // fDeleteOld is false, so nothing inside the old native struct is released before it
            // is overwritten.
            Marshal.StructureToPtr(data, handle, false);
        }
        /// <summary>
        /// <para>
        ///   The feature selector enabled by this table entry. 
        /// </para>
        /// </summary>
        public aat_layout_feature_selector_t GetEnable()
        {
            if (IsClosed || IsInvalid)
                throw new System.InvalidOperationException("Handle is closed or invalid");
            return Marshal.PtrToStructure<aat_layout_feature_selector_info_tData>(handle).Enable;
        }
        /// <summary>
        /// <para>
        ///   The feature selector enabled by this table entry. 
        /// </para>
        /// </summary>
        public void SetEnable (aat_layout_feature_selector_t @value)
        {
            if (IsClosed || IsInvalid)
                throw new System.InvalidOperationException("Handle is closed or invalid");
            // Same read-modify-write as SetNameId; the name ID and disable fields are written back
            // with the values just read.
            var data = Marshal.PtrToStructure<aat_layout_feature_selector_info_tData>(handle);
            data.Enable = @value;
            Marshal.StructureToPtr(data, handle, false);
        }
        /// <summary>
        /// <para>
        ///   The feature selector disabled by this table entry. 
        /// </para>
        /// </summary>
        public aat_layout_feature_selector_t GetDisable()
        {
            if (IsClosed || IsInvalid)
                throw new System.InvalidOperationException("Handle is closed or invalid");
            return Marshal.PtrToStructure<aat_layout_feature_selector_info_tData>(handle).Disable;
        }
        /// <summary>
        /// <para>
        ///   The feature selector disabled by this table entry. 
        /// </para>
        /// </summary>
        public void SetDisable (aat_layout_feature_selector_t @value)
        {
            if (IsClosed || IsInvalid)
                throw new System.InvalidOperationException("Handle is closed or invalid");
            // Same pattern again; only the disable selector changes.
            var data = Marshal.PtrToStructure<aat_layout_feature_selector_info_tData>(handle);
            data.Disable = @value;
            Marshal.StructureToPtr(data, handle, false);
        }

        /// <summary>
        /// Compares raw pointers, so an owned and an unowned handle to the same address are equal,
        /// while equal contents at different addresses are not.
        /// </summary>
        public bool Equals(aat_layout_feature_selector_info_tHandle? other)
        {
            if (other is null)
                return false;
    
            if (ReferenceEquals(this, other))
                return true;
    
            return handle.Equals(other.handle);
        }
    
        public override bool Equals(object? obj)
        {
            if (!ReferenceEquals(this, obj) && !(obj is aat_layout_feature_selector_info_tHandle other && Equals(other)))
                return false;
    
            return true;
        }
    
        public override int GetHashCode()
        {
            // Hashes the pointer, matching Equals so equal handles share a hash code.
            return handle.GetHashCode();
        }
    }

    /// <summary>
    /// <para>
    ///   A feature name/selector table entry. 
    /// </para>
    /// </summary>
    public partial class aat_layout_feature_selector_info_tUnownedHandle : aat_layout_feature_selector_info_tHandle
    {
        private static aat_layout_feature_selector_info_tUnownedHandle nullHandle;
        /// <summary>
        /// Lazily creates one shared handle with a zero pointer, which reports IsInvalid, for
        /// places that must pass an absent struct.
        /// </summary>
        public static aat_layout_feature_selector_info_tUnownedHandle NullHandle => nullHandle ?? (nullHandle = new aat_layout_feature_selector_info_tUnownedHandle());
        internal aat_layout_feature_selector_info_tUnownedHandle() : base(false)
        {
        }

        public aat_layout_feature_selector_info_tUnownedHandle(nint ptr) : base(false)
        {
            SetHandle(ptr);
        }

        /// <summary>
        /// Duplicates the struct's bytes with GLib memdup2 into a new block that the returned owned
        /// handle frees, so the copy outlives the memory this handle points at.
        /// </summary>
        public aat_layout_feature_selector_info_tOwnedHandle Copy()
        {
            var structSize = Marshal.SizeOf<aat_layout_feature_selector_info_tData>();
            return new aat_layout_feature_selector_info_tOwnedHandle(GLib.Functions.Memdup2(handle, (nuint)structSize));
        }
        /// <summary>
        /// Throws if called; since this handle is constructed with ownsHandle false, SafeHandle
        /// does not call it on dispose.
        /// </summary>
        protected override bool ReleaseHandle()
        {
            throw new Exception("UnownedHandle must not be freed");
        }
    }

    /// <summary>
    /// <para>
    ///   A feature name/selector table entry. 
    /// </para>
    /// </summary>
    public partial class aat_layout_feature_selector_info_tOwnedHandle : aat_layout_feature_selector_info_tHandle {
        internal aat_layout_feature_selector_info_tOwnedHandle() : base(true)
        {
        }

        public aat_layout_feature_selector_info_tOwnedHandle(nint ptr) : base(true)
        {
            SetHandle(ptr);
        }

        /// <summary>
        /// Allocates struct-sized GLib memory and writes a default struct into it, so every field
        /// starts at its default value rather than leftover bytes.
        /// </summary>
        public static aat_layout_feature_selector_info_tOwnedHandle Create()
        {
            nuint structSize = (nuint)Marshal.SizeOf<aat_layout_feature_selector_info_tData>();
            var allocatedMemory = GLib.Functions.Malloc(structSize);
            Marshal.StructureToPtr(new aat_layout_feature_selector_info_tData(), allocatedMemory, false);
            return new aat_layout_feature_selector_info_tOwnedHandle(allocatedMemory);
        }
        /// <summary>
        /// Overwrites the struct at ptr with this one's current contents; ptr stays owned by the
        /// caller and must have room for a whole struct.
        /// </summary>
        public void CopyTo(nint ptr)
        {
            Marshal.StructureToPtr(Marshal.PtrToStructure<aat_layout_feature_selector_info_tData>(handle), ptr, false);
        }
        /// <summary>
        /// The returned handle points at a memdup2 copy but never frees it, so whoever takes the
        /// pointer becomes responsible for releasing it.
        /// </summary>
        public aat_layout_feature_selector_info_tUnownedHandle UnownedCopy()
        {
            var structSize = Marshal.SizeOf<aat_layout_feature_selector_info_tData>();
            return new aat_layout_feature_selector_info_tUnownedHandle(GLib.Functions.Memdup2(handle, (nuint)structSize));
        }
        protected override bool ReleaseHandle()
        {
            // GLib free matches both the Malloc in Create and the Memdup2 used by Copy.
            GLib.Functions.Free(handle);
            return true;
        }
    }

    /// <summary>
    /// Array handles hold only a start pointer; the element count travels separately.
    /// </summary>
    public abstract partial class aat_layout_feature_selector_info_tArrayHandle : SafeHandle {
        public sealed override bool IsInvalid => handle == IntPtr.Zero;
        protected aat_layout_feature_selector_info_tArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
        {
        }
    }

    public partial class aat_layout_feature_selector_info_tArrayUnownedHandle : aat_layout_feature_selector_info_tArrayHandle
    {
        private static aat_layout_feature_selector_info_tArrayUnownedHandle nullHandle;
        public static aat_layout_feature_selector_info_tArrayUnownedHandle NullHandle => nullHandle ?? (nullHandle = new aat_layout_feature_selector_info_tArrayUnownedHandle());
        internal aat_layout_feature_selector_info_tArrayUnownedHandle() : base(false)
        {
        }

        private int length;
        public aat_layout_feature_selector_info_tArrayUnownedHandle(nint ptr, int length) : base(false)
        {
            this.length = length;
            SetHandle(ptr);
        }

        /// <summary>
        /// Same as ToNullableArray, but a zero pointer becomes InvalidOperationException instead of
        /// null.
        /// </summary>
        public HarfBuzz.aat_layout_feature_selector_info_t[] ToArray(int length) => ToNullableArray(length) ?? throw new InvalidOperationException("Handle is invalid");
        /// <summary>
        /// Returns null for a zero pointer; otherwise it reads length structs from consecutive
        /// addresses. For example, if the struct marshals to 12 bytes and length is 3, it reads at
        /// handle, handle+12 and handle+24.
        /// </summary>
        public HarfBuzz.aat_layout_feature_selector_info_t[]? ToNullableArray(int length)
        {
            if (IsInvalid)
                return null;
            var result = new HarfBuzz.aat_layout_feature_selector_info_t[length];
            var next = handle;
            for (int i = 0; i < length; i++)
            {
                // Each element is copied into its own owned block before wrapping, so the results
                // do not depend on the source block staying alive.
                var ownedCopy = new aat_layout_feature_selector_info_tUnownedHandle(next).Copy();
                result[i] = new HarfBuzz.aat_layout_feature_selector_info_t(ownedCopy);
                // Steps by the marshalled struct size, which must match the native element stride
                // for the walk to land on each element.
                next = next + Marshal.SizeOf<aat_layout_feature_selector_info_tData>();
            }
            return result;
        }
        protected override bool ReleaseHandle()
        {
            throw new Exception("UnownedHandle must not be freed");
        }
    }

    public partial class aat_layout_feature_selector_info_tArrayOwnedHandle : aat_layout_feature_selector_info_tArrayHandle {
        private aat_layout_feature_selector_info_tArrayOwnedHandle(nint ptr) : base(true)
        {
            SetHandle(ptr);
        }

        /// <summary>
        /// Packs the elements into one MallocN block of data.Length structs by copying each
        /// element's raw bytes from the memory its handle points at. The source elements keep their
        /// own memory, and the new block is freed by this handle.
        /// </summary>
        public static aat_layout_feature_selector_info_tArrayOwnedHandle Create(HarfBuzz.aat_layout_feature_selector_info_t[] data)
        {
            var structSize = Marshal.SizeOf<aat_layout_feature_selector_info_tData>();
            var mem = GLib.Functions.MallocN((nuint) data.Length, (nuint) structSize);
            unsafe
            {
                aat_layout_feature_selector_info_tData* memPtr = (aat_layout_feature_selector_info_tData*)mem;
                for (int i = 0; i < data.Length; i++)
                {
                    // DangerousGetHandle returns the raw pointer without adding a reference, so
                    // each element's handle must stay open while its bytes are copied.
                    var value = (aat_layout_feature_selector_info_tData*)data[i].Handle.DangerousGetHandle();
                    Buffer.MemoryCopy(value, memPtr, structSize, structSize);
                    // Incrementing the typed pointer advances by one whole struct, keeping the
                    // destination in step with i.
                    memPtr++;
                }
            }
            return new aat_layout_feature_selector_info_tArrayOwnedHandle(mem);
        }
        protected override bool ReleaseHandle()
        {
            // Frees the single MallocN block; element wrappers created from it elsewhere do not
            // share this memory.
            GLib.Functions.Free(handle);
            return true;
        }
    }
}
