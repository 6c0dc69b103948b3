/*
 * Lets the native engine ask managed code for the kerning adjustment between two glyphs. Each
 * NativeCallback wraps the font pointer in a font_t, passes the first and second glyph ids in that
 * order, and returns the managed position_t converted to int. The four handler kinds differ only
 * in lifetime: Async releases its pin after one completed call, Call never pins, Forever never
 * unpins, and Notified unpins on the engine's destroy notification.
 */
using System;
using System.Runtime.InteropServices;

namespace HarfBuzz.Internal {

    // This is a generated class.
    // This is used for virtual method callbacks
    public class font_get_glyph_kerning_func_tAsyncHandler {
        private HarfBuzz.font_get_glyph_kerning_func_t managedCallback;
        private GCHandle gch;

        public font_get_glyph_kerning_func_t NativeCallback;

        public font_get_glyph_kerning_func_tAsyncHandler (HarfBuzz.font_get_glyph_kerning_func_t managed)
        {
            managedCallback = managed;
            // Allocated in the constructor so the wrapper survives until its single expected call,
            // even if the caller keeps no reference to it.
            gch = GCHandle.Alloc (this);
            NativeCallback = (nint fontHandle, nint fontData, codepoint_t firstGlyph, codepoint_t secondGlyph, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    // The pair is forwarded in the engine's order, so for glyphs A then V the
                    // managed function sees firstGlyph A and secondGlyph V, never the reverse.
                    position_t __result = managedCallback (font, fontData, firstGlyph, secondGlyph);
                    // The pin ends once the adjustment is computed; a later call would try to free
                    // an already freed handle, which throws.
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
    public class font_get_glyph_kerning_func_tCallHandler {
        private HarfBuzz.font_get_glyph_kerning_func_t managedCallback;

        public font_get_glyph_kerning_func_t NativeCallback;

        /// <summary>
        /// Holds no GCHandle, so the caller must keep this object alive across the native call that
        /// may invoke NativeCallback.
        /// </summary>
        public font_get_glyph_kerning_func_tCallHandler (HarfBuzz.font_get_glyph_kerning_func_t managed)
        {
            managedCallback = managed;
            NativeCallback = (nint fontHandle, nint fontData, codepoint_t firstGlyph, codepoint_t secondGlyph, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    position_t __result = managedCallback (font, fontData, firstGlyph, secondGlyph);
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
    public class font_get_glyph_kerning_func_tForeverHandler {
        private HarfBuzz.font_get_glyph_kerning_func_t managedCallback;
        private GCHandle gch;

        public font_get_glyph_kerning_func_t NativeCallback;

        public font_get_glyph_kerning_func_tForeverHandler (HarfBuzz.font_get_glyph_kerning_func_t managed)
        {
            managedCallback = managed;
            // Never released, so this handler and its captured managed function remain reachable
            // until the process ends.
            gch = GCHandle.Alloc (this);
            NativeCallback = (nint fontHandle, nint fontData, codepoint_t firstGlyph, codepoint_t secondGlyph, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    position_t __result = managedCallback (font, fontData, firstGlyph, secondGlyph);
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
    public class font_get_glyph_kerning_func_tNotifiedHandler {
        public font_get_glyph_kerning_func_t NativeCallback;
        public GLib.Internal.DestroyNotify DestroyNotify;
        private HarfBuzz.font_get_glyph_kerning_func_t managedCallback;
        private GCHandle gch;

        public font_get_glyph_kerning_func_tNotifiedHandler (HarfBuzz.font_get_glyph_kerning_func_t managed)
        {
            DestroyNotify = new GLib.Internal.DestroyNotify (DestroyCallback);
            managedCallback = managed;
            // When managed is null the constructor returns with no handle and null delegates, so
            // DestroyCallback is never reachable in that case.
            if (managedCallback == null)
            {
                NativeCallback = null;
                DestroyNotify = null;
                return;
            }
            gch = GCHandle.Alloc (this);
            NativeCallback = (nint fontHandle, nint fontData, codepoint_t firstGlyph, codepoint_t secondGlyph, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    position_t __result = managedCallback (font, fontData, firstGlyph, secondGlyph);
                    return (int) __result;
                } catch (Exception e) {
                    GLib.UnhandledException.Raise (e);
                    throw;
                }
            };
        }

        /// <summary>
        /// Frees the pin once the engine no longer needs the callback; NativeCallback must not be
        /// invoked after this.
        /// </summary>
        private void DestroyCallback (IntPtr userData)
        {
            gch.Free ();
        }
    }
}
