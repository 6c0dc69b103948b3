/*
 * Describes the engine's font as a GObject boxed type with a SafeHandle base for it. GetGType
 * supplies the registered type id, the copy methods duplicate the pointer through GObject's boxed
 * copy into owned or unowned handles, and equality and hashing compare the raw pointers.
 */
using System;
using System.Runtime.InteropServices;
using GLib;

namespace HarfBuzz.Internal {
    // This is a generated class.
    public unsafe class font_t {
        [DllImport("HarfBuzz", EntryPoint = "hb_gobject_font_get_type")]
        public static extern nuint GetGType();
    }

    public abstract class font_tHandle : SafeHandle, IEquatable<font_tHandle> {
        /// <summary>
        /// A zero pointer is invalid, so a handle built by the protected constructor stays invalid
        /// until a real pointer is set.
        /// </summary>
        public sealed override bool IsInvalid {
            get {
                return handle == IntPtr.Zero;
            }
        }

        protected font_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
        {
        }

        public font_tOwnedHandle OwnedCopy ()
        {
            return new font_tOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) font_t.GetGType(), handle));
        }

        public font_tUnownedHandle UnownedCopy ()
        {
            return new font_tUnownedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) font_t.GetGType(), handle));
        }

        public bool Equals (font_tHandle other)
        {
            if (other == null)
                return false;
            if (this == other)
                return true;
            // Two distinct handle objects wrapping the same pointer are equal, which matches
            // GetHashCode, since that hashes the same pointer.
            return this.handle.Equals (other.handle);
        }

        public override bool Equals (object obj)
        {
            if (this == obj)
                return true;
            var h = obj as font_tHandle;
            if (h == null)
                return false;
            return this.Equals (h);
        }

        public override int GetHashCode ()
        {
            return handle.GetHashCode ();
        }
    }
}
