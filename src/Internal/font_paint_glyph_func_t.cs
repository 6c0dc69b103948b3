/*
 * Hands the native engine's glyph-paint requests to a managed function. Each call wraps the font
 * and paint-functions pointers in managed objects, forwards the glyph id, the opaque paintData
 * pointer, the palette index and the foreground color unchanged, and returns the managed bool_t as
 * an int. The Async handler is pinned for one completed call, Call is not pinned, Forever is
 * pinned permanently, and Notified is pinned until the engine triggers DestroyNotify.
 */
using System;
using System.Runtime.InteropServices;

namespace HarfBuzz.Internal {

    // This is a generated class.
    // This is used for virtual method callbacks
    public class font_paint_glyph_func_tAsyncHandler {
        private HarfBuzz.font_paint_glyph_func_t managedCallback;
        private GCHandle gch;

        public font_paint_glyph_func_t NativeCallback;

        public font_paint_glyph_func_tAsyncHandler (HarfBuzz.font_paint_glyph_func_t managed)
        {
            managedCallback = managed;
            // Rooting the handler here is what lets a caller discard it right after passing
            // NativeCallback to the engine; the root lasts until the first call completes.
            gch = GCHandle.Alloc (this);
            NativeCallback = (nint fontHandle, nint fontData, codepoint_t glyph, nint paintFuncsHandle, nint paintData, uint paletteIndex, color_t foreground, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    var paint_funcs = new HarfBuzz.paint_funcs_t (paint_funcs_tOwnedHandle.FromUnowned (paintFuncsHandle));
                    // paletteIndex and foreground are passed by value with no conversion, and
                    // paintData stays an opaque pointer that only the managed function interprets.
                    bool_t __result = managedCallback (font, fontData, glyph, paint_funcs, paintData, paletteIndex, foreground);
                    // Freed only after the result is known, so the handler stays rooted for the
                    // whole paint; a second invocation would free an already freed handle and
                    // throw.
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
    public class font_paint_glyph_func_tCallHandler {
        private HarfBuzz.font_paint_glyph_func_t managedCallback;

        public font_paint_glyph_func_t NativeCallback;

        public font_paint_glyph_func_tCallHandler (HarfBuzz.font_paint_glyph_func_t managed)
        {
            managedCallback = managed;
            // No pin is taken, so this handler and its delegate live only while managed code
            // references them, which fits a single synchronous call.
            NativeCallback = (nint fontHandle, nint fontData, codepoint_t glyph, nint paintFuncsHandle, nint paintData, uint paletteIndex, color_t foreground, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    var paint_funcs = new HarfBuzz.paint_funcs_t (paint_funcs_tOwnedHandle.FromUnowned (paintFuncsHandle));
                    bool_t __result = managedCallback (font, fontData, glyph, paint_funcs, paintData, paletteIndex, foreground);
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
    public class font_paint_glyph_func_tForeverHandler {
        private HarfBuzz.font_paint_glyph_func_t managedCallback;
        private GCHandle gch;

        public font_paint_glyph_func_t NativeCallback;

        public font_paint_glyph_func_tForeverHandler (HarfBuzz.font_paint_glyph_func_t managed)
        {
            managedCallback = managed;
            // Pinned with no matching release, keeping the handler and its captured function alive
            // until the process exits.
            gch = GCHandle.Alloc (this);
            NativeCallback = (nint fontHandle, nint fontData, codepoint_t glyph, nint paintFuncsHandle, nint paintData, uint paletteIndex, color_t foreground, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    var paint_funcs = new HarfBuzz.paint_funcs_t (paint_funcs_tOwnedHandle.FromUnowned (paintFuncsHandle));
                    bool_t __result = managedCallback (font, fontData, glyph, paint_funcs, paintData, paletteIndex, foreground);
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
    public class font_paint_glyph_func_tNotifiedHandler {
        public font_paint_glyph_func_t NativeCallback;
        public GLib.Internal.DestroyNotify DestroyNotify;
        private HarfBuzz.font_paint_glyph_func_t managedCallback;
        private GCHandle gch;

        public font_paint_glyph_func_tNotifiedHandler (HarfBuzz.font_paint_glyph_func_t managed)
        {
            DestroyNotify = new GLib.Internal.DestroyNotify (DestroyCallback);
            managedCallback = managed;
            // A null managed function returns early with both delegates null and no handle, so
            // there is nothing for the engine to call or release.
            if (managedCallback == null)
            {
                NativeCallback = null;
                DestroyNotify = null;
                return;
            }
            gch = GCHandle.Alloc (this);
            NativeCallback = (nint fontHandle, nint fontData, codepoint_t glyph, nint paintFuncsHandle, nint paintData, uint paletteIndex, color_t foreground, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    var paint_funcs = new HarfBuzz.paint_funcs_t (paint_funcs_tOwnedHandle.FromUnowned (paintFuncsHandle));
                    bool_t __result = managedCallback (font, fontData, glyph, paint_funcs, paintData, paletteIndex, foreground);
                    return (int) __result;
                } catch (Exception e) {
                    GLib.UnhandledException.Raise (e);
                    throw;
                }
            };
        }

        /// <summary>
        /// The engine's release hook: once the handle is freed the handler may be collected, so the
        /// engine must make no further calls through NativeCallback.
        /// </summary>
        private void DestroyCallback (IntPtr userData)
        {
            gch.Free ();
        }
    }
}
