/*
 * Routes the native engine's request for a glyph outline into managed code. The native callback
 * wraps both the font pointer and the draw-functions pointer in managed font_t and draw_funcs_t
 * objects, hands them with the glyph id and the opaque drawData pointer to the managed function,
 * and returns nothing, so the outline goes back only through whatever the managed code does with
 * the draw functions. Async, Call, Forever and Notified handlers share this body and differ in how
 * long the wrapper stays pinned.
 */
using System;
using System.Runtime.InteropServices;

namespace HarfBuzz.Internal {

    // This is a generated class.
    // This is used for virtual method callbacks
    public class font_get_glyph_shape_func_tAsyncHandler {
        private HarfBuzz.font_get_glyph_shape_func_t managedCallback;
        private GCHandle gch;

        public font_get_glyph_shape_func_t NativeCallback;

        public font_get_glyph_shape_func_tAsyncHandler (HarfBuzz.font_get_glyph_shape_func_t managed)
        {
            managedCallback = managed;
            // Keeps this handler rooted from construction through the one outline request it is
            // built for.
            gch = GCHandle.Alloc (this);
            NativeCallback = (nint fontHandle, nint fontData, codepoint_t glyph, nint drawFuncsHandle, nint drawData, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    // drawData is opaque here and forwarded unchanged alongside draw_funcs; the
                    // callback has no return value, so nothing reaches the engine except through
                    // what the managed function does with them.
                    var draw_funcs = new HarfBuzz.draw_funcs_t (draw_funcs_tOwnedHandle.FromUnowned (drawFuncsHandle));
                    managedCallback (font, fontData, glyph, draw_funcs, drawData);
                    // With no result to return, freeing the handle is the last step of a completed
                    // call, and the handler supports only that one call.
                    gch.Free ();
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
    public class font_get_glyph_shape_func_tCallHandler {
        private HarfBuzz.font_get_glyph_shape_func_t managedCallback;

        public font_get_glyph_shape_func_t NativeCallback;

        /// <summary>
        /// Unpinned: whoever builds this handler must keep it referenced while the native side can
        /// still call NativeCallback.
        /// </summary>
        public font_get_glyph_shape_func_tCallHandler (HarfBuzz.font_get_glyph_shape_func_t managed)
        {
            managedCallback = managed;
            NativeCallback = (nint fontHandle, nint fontData, codepoint_t glyph, nint drawFuncsHandle, nint drawData, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    var draw_funcs = new HarfBuzz.draw_funcs_t (draw_funcs_tOwnedHandle.FromUnowned (drawFuncsHandle));
                    managedCallback (font, fontData, glyph, draw_funcs, drawData);
                } catch (Exception e) {
                    GLib.UnhandledException.Raise (e);
                    throw;
                }
            };
        }
    }

    // This is a generated class.
    // This is used for virtual method callbacks
    public class font_get_glyph_shape_func_tForeverHandler {
        private HarfBuzz.font_get_glyph_shape_func_t managedCallback;
        private GCHandle gch;

        public font_get_glyph_shape_func_t NativeCallback;

        public font_get_glyph_shape_func_tForeverHandler (HarfBuzz.font_get_glyph_shape_func_t managed)
        {
            managedCallback = managed;
            // A permanent pin; the outline handler and the managed function it holds stay alive
            // for the rest of the process.
            gch = GCHandle.Alloc (this);
            NativeCallback = (nint fontHandle, nint fontData, codepoint_t glyph, nint drawFuncsHandle, nint drawData, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    var draw_funcs = new HarfBuzz.draw_funcs_t (draw_funcs_tOwnedHandle.FromUnowned (drawFuncsHandle));
                    managedCallback (font, fontData, glyph, draw_funcs, drawData);
                } catch (Exception e) {
                    GLib.UnhandledException.Raise (e);
                    throw;
                }
            };
        }
    }

    // This is a generated class.
    // This is used for virtual method callbacks
    public class font_get_glyph_shape_func_tNotifiedHandler {
        public font_get_glyph_shape_func_t NativeCallback;
        public GLib.Internal.DestroyNotify DestroyNotify;
        private HarfBuzz.font_get_glyph_shape_func_t managedCallback;
        private GCHandle gch;

        public font_get_glyph_shape_func_tNotifiedHandler (HarfBuzz.font_get_glyph_shape_func_t managed)
        {
            DestroyNotify = new GLib.Internal.DestroyNotify (DestroyCallback);
            managedCallback = managed;
            // Null input clears both delegates before any handle is allocated, so the engine
            // receives neither a callback nor a release hook.
            if (managedCallback == null)
            {
                NativeCallback = null;
                DestroyNotify = null;
                return;
            }
            gch = GCHandle.Alloc (this);
            NativeCallback = (nint fontHandle, nint fontData, codepoint_t glyph, nint drawFuncsHandle, nint drawData, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    var draw_funcs = new HarfBuzz.draw_funcs_t (draw_funcs_tOwnedHandle.FromUnowned (drawFuncsHandle));
                    managedCallback (font, fontData, glyph, draw_funcs, drawData);
                } catch (Exception e) {
                    GLib.UnhandledException.Raise (e);
                    throw;
                }
            };
        }

        /// <summary>
        /// Called by the engine when it is done with the callback; freeing the handle makes the
        /// handler collectable, so this must happen once and last.
        /// </summary>
        private void DestroyCallback (IntPtr userData)
        {
            gch.Free ();
        }
    }
}
