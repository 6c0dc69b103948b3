/*
 * Exposes a managed glyph-advance function to the native engine through four handler kinds that
 * differ only in how long the wrapper stays pinned. Each NativeCallback wraps the font pointer in
 * a font_t, passes the glyph id through, and returns the managed position_t as an int. Async frees
 * its GCHandle after the first completed call, Call holds no handle at all, Forever never frees
 * it, and Notified frees it when the engine calls DestroyNotify.
 */
using System;
using System.Runtime.InteropServices;

namespace HarfBuzz.Internal {

    // This is a generated class.
    // This is used for virtual method callbacks
    public class font_get_glyph_advance_func_tAsyncHandler {
        private HarfBuzz.font_get_glyph_advance_func_t managedCallback;
        private GCHandle gch;

        public font_get_glyph_advance_func_t NativeCallback;

        public font_get_glyph_advance_func_tAsyncHandler (HarfBuzz.font_get_glyph_advance_func_t managed)
        {
            managedCallback = managed;
            // The handle is taken before NativeCallback exists, so the handler survives from
            // construction until the one call it is built for.
            gch = GCHandle.Alloc (this);
            NativeCallback = (nint fontHandle, nint fontData, codepoint_t glyph, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    position_t __result = managedCallback (font, fontData, glyph);
                    // Released after the managed function has produced its result, so the handler
                    // supports exactly one completed call; freeing the same GCHandle a second time
                    // throws.
                    gch.Free ();
                    return (int) __result;
                } catch (Exception e) {
                    GLib.UnhandledException.Raise (e);
                    throw;
                }
            };
        }
    }

    // This is a generated class.
    // This is used for virtual method callbacks,
    // and it's also used on single calls.
    public class font_get_glyph_advance_func_tCallHandler {
        private HarfBuzz.font_get_glyph_advance_func_t managedCallback;

        public font_get_glyph_advance_func_t NativeCallback;

        /// <summary>
        /// Without a GCHandle nothing roots this handler, so the caller must keep it referenced for
        /// as long as native code may invoke NativeCallback, such as the span of one synchronous
        /// call.
        /// </summary>
        public font_get_glyph_advance_func_tCallHandler (HarfBuzz.font_get_glyph_advance_func_t managed)
        {
            managedCallback = managed;
            NativeCallback = (nint fontHandle, nint fontData, codepoint_t glyph, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    position_t __result = managedCallback (font, fontData, glyph);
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
    public class font_get_glyph_advance_func_tForeverHandler {
        private HarfBuzz.font_get_glyph_advance_func_t managedCallback;
        private GCHandle gch;

        public font_get_glyph_advance_func_t NativeCallback;

        public font_get_glyph_advance_func_tForeverHandler (HarfBuzz.font_get_glyph_advance_func_t managed)
        {
            managedCallback = managed;
            // Rooted for the life of the process; no path in this class releases the handle.
            gch = GCHandle.Alloc (this);
            NativeCallback = (nint fontHandle, nint fontData, codepoint_t glyph, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    position_t __result = managedCallback (font, fontData, glyph);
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
    public class font_get_glyph_advance_func_tNotifiedHandler {
        public font_get_glyph_advance_func_t NativeCallback;
        public GLib.Internal.DestroyNotify DestroyNotify;
        private HarfBuzz.font_get_glyph_advance_func_t managedCallback;
        private GCHandle gch;

        public font_get_glyph_advance_func_tNotifiedHandler (HarfBuzz.font_get_glyph_advance_func_t managed)
        {
            DestroyNotify = new GLib.Internal.DestroyNotify (DestroyCallback);
            managedCallback = managed;
            // With a null managed function both public delegates are cleared and no handle is
            // allocated, so DestroyCallback can never run on an unallocated handle.
            if (managedCallback == null)
            {
                NativeCallback = null;
                DestroyNotify = null;
                return;
            }
            gch = GCHandle.Alloc (this);
            NativeCallback = (nint fontHandle, nint fontData, codepoint_t glyph, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    position_t __result = managedCallback (font, fontData, glyph);
                    return (int) __result;
                } catch (Exception e) {
                    GLib.UnhandledException.Raise (e);
                    throw;
                }
            };
        }

        /// <summary>
        /// Runs when the engine drops its reference; after this the handler and its delegate can be
        /// collected, so the engine must not call NativeCallback again.
        /// </summary>
        private void DestroyCallback (IntPtr userData)
        {
            gch.Free ();
        }
    }
}
