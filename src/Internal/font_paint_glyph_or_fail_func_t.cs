/*
 * Adapts a managed paint function to the native engine's calling convention. The native callback
 * builds managed wrappers for the font and paint-functions pointers, passes the glyph, the opaque
 * paintData, the palette index and the foreground color straight through, and returns the managed
 * bool_t converted to int. Lifetime differs by handler: Async unpins after one completed call,
 * Call never pins, Forever never unpins, and Notified unpins on the engine's destroy notification.
 */
using System;
using System.Runtime.InteropServices;

namespace HarfBuzz.Internal {

    // This is a generated class.
    // This is used for virtual method callbacks
    public class font_paint_glyph_or_fail_func_tAsyncHandler {
        private HarfBuzz.font_paint_glyph_or_fail_func_t managedCallback;
        private GCHandle gch;

        public font_paint_glyph_or_fail_func_t NativeCallback;

        public font_paint_glyph_or_fail_func_tAsyncHandler (HarfBuzz.font_paint_glyph_or_fail_func_t managed)
        {
            managedCallback = managed;
            // The handle is taken before NativeCallback is assigned, so the handler is already
            // rooted when the caller passes the delegate on.
            gch = GCHandle.Alloc (this);
            NativeCallback = (nint fontHandle, nint fontData, codepoint_t glyph, nint paintFuncsHandle, nint paintData, uint paletteIndex, color_t foreground, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    var paint_funcs = new HarfBuzz.paint_funcs_t (paint_funcs_tOwnedHandle.FromUnowned (paintFuncsHandle));
                    // The flag is the managed function's only answer; the engine receives it as an
                    // int after the pin has been released.
                    bool_t __result = managedCallback (font, fontData, glyph, paint_funcs, paintData, paletteIndex, foreground);
                    // Release comes after the managed function and before the return, so the
                    // handler is rooted for exactly one full call and must not be invoked again.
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
    public class font_paint_glyph_or_fail_func_tCallHandler {
        private HarfBuzz.font_paint_glyph_or_fail_func_t managedCallback;

        public font_paint_glyph_or_fail_func_t NativeCallback;

        /// <summary>
        /// This handler takes no GCHandle, so the caller owns its lifetime and must hold a
        /// reference until NativeCallback can no longer be called.
        /// </summary>
        public font_paint_glyph_or_fail_func_tCallHandler (HarfBuzz.font_paint_glyph_or_fail_func_t managed)
        {
            managedCallback = managed;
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
    public class font_paint_glyph_or_fail_func_tForeverHandler {
        private HarfBuzz.font_paint_glyph_or_fail_func_t managedCallback;
        private GCHandle gch;

        public font_paint_glyph_or_fail_func_t NativeCallback;

        public font_paint_glyph_or_fail_func_tForeverHandler (HarfBuzz.font_paint_glyph_or_fail_func_t managed)
        {
            managedCallback = managed;
            // Never freed: the handler and everything its managed function captures stay reachable
            // for the rest of the process.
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
    public class font_paint_glyph_or_fail_func_tNotifiedHandler {
        public font_paint_glyph_or_fail_func_t NativeCallback;
        public GLib.Internal.DestroyNotify DestroyNotify;
        private HarfBuzz.font_paint_glyph_or_fail_func_t managedCallback;
        private GCHandle gch;

        public font_paint_glyph_or_fail_func_tNotifiedHandler (HarfBuzz.font_paint_glyph_or_fail_func_t managed)
        {
            DestroyNotify = new GLib.Internal.DestroyNotify (DestroyCallback);
            managedCallback = managed;
            // Returning early for null allocates no handle that nothing would free, and leaves
            // NativeCallback and DestroyNotify null for the caller to pass through.
            if (managedCallback == null)
            {
                NativeCallback = null;
                DestroyNotify = null;
                return;
            }
            // Pinned only after the null check, so every allocated handle comes with a non-null
            // DestroyNotify that can release it.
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
        /// Invoked by the engine when it drops the callback; the handle is freed once, after which
        /// the handler can be collected.
        /// </summary>
        private void DestroyCallback (IntPtr userData)
        {
            gch.Free ();
        }
    }
}
