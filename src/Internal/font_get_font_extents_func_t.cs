/*
 * Turns a managed font-extents function into a delegate the native engine can call. Each call
 * wraps the raw font pointer in a font_t, runs the managed function, copies the extents it
 * produced into the engine's buffer and returns its flag as an int. The Forever handler pins
 * itself for good, while the Notified handler stays pinned until the engine calls DestroyNotify.
 */
using System;
using System.Runtime.InteropServices;

namespace HarfBuzz.Internal {

    // This is a generated class.
    // This is used for virtual method callbacks
    public class font_get_font_extents_func_tForeverHandler {
        private HarfBuzz.font_get_font_extents_func_t managedCallback;
        private GCHandle gch;

        public font_get_font_extents_func_t NativeCallback;

        public font_get_font_extents_func_tForeverHandler (HarfBuzz.font_get_font_extents_func_t managed)
        {
            managedCallback = managed;
            // Native code holds only a function pointer, which the collector cannot see, so this
            // handle keeps the handler and its NativeCallback delegate from being collected;
            // nothing in this class ever frees it.
            gch = GCHandle.Alloc (this);
            NativeCallback = (nint fontHandle, nint fontData, nint extentsHandle, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    bool_t __result = managedCallback (font, fontData, out HarfBuzz.font_extents_t extents);
                    // Extents reach the engine only through this copy into its memory at
                    // extentsHandle, and only after the managed function returns normally.
                    extents.Handle.CopyTo (extentsHandle);
                    return (int) __result;
                } catch (Exception e) {
                    GLib.UnhandledException.Raise (e);
                    throw;
                }
            };
        }
    }

    // This is a generated class.
    // This is used for virtual method callbacks
    public class font_get_font_extents_func_tNotifiedHandler {
        public font_get_font_extents_func_t NativeCallback;
        public GLib.Internal.DestroyNotify DestroyNotify;
        private HarfBuzz.font_get_font_extents_func_t managedCallback;
        private GCHandle gch;

        public font_get_font_extents_func_tNotifiedHandler (HarfBuzz.font_get_font_extents_func_t managed)
        {
            DestroyNotify = new GLib.Internal.DestroyNotify (DestroyCallback);
            managedCallback = managed;
            // Null input pins nothing and leaves both delegates null, so the engine gets no
            // callback and no release hook.
            if (managedCallback == null)
            {
                NativeCallback = null;
                DestroyNotify = null;
                return;
            }
            gch = GCHandle.Alloc (this);
            NativeCallback = (nint fontHandle, nint fontData, nint extentsHandle, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    bool_t __result = managedCallback (font, fontData, out HarfBuzz.font_extents_t extents);
                    extents.Handle.CopyTo (extentsHandle);
                    return (int) __result;
                } catch (Exception e) {
                    GLib.UnhandledException.Raise (e);
                    throw;
                }
            };
        }

        private void DestroyCallback (IntPtr userData)
        {
            gch.Free ();
        }
    }
}
