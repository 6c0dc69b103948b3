/*
 * Bridges a managed glyph-extents query to the native engine. The native callback receives a font
 * pointer, a glyph id and a pointer to an extents buffer, calls the managed function with an out
 * glyph_extents_t, copies that struct into the buffer and returns the flag as an int. The four
 * handler kinds share this body and differ in pinning: Async for one call, Call not at all,
 * Forever permanently, Notified until the engine's destroy notification.
 */
using System;
using System.Runtime.InteropServices;

namespace HarfBuzz.Internal {

    // This is a generated class.
    // This is used for virtual method callbacks
    public class font_get_glyph_extents_func_tAsyncHandler {
        private HarfBuzz.font_get_glyph_extents_func_t managedCallback;
        private GCHandle gch;

        public font_get_glyph_extents_func_t NativeCallback;

        public font_get_glyph_extents_func_tAsyncHandler (HarfBuzz.font_get_glyph_extents_func_t managed)
        {
            managedCallback = managed;
            // The handle roots this object from construction until the first call finishes, so a
            // caller may drop its own reference after handing NativeCallback to the engine.
            gch = GCHandle.Alloc (this);
            NativeCallback = (nint fontHandle, nint fontData, codepoint_t glyph, nint extentsHandle, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    bool_t __result = managedCallback (font, fontData, glyph, out HarfBuzz.glyph_extents_t extents);
                    // The out struct is copied into the engine-supplied memory at extentsHandle
                    // before the pin is released, and the copy happens whatever flag the managed
                    // function returns.
                    extents.Handle.CopyTo (extentsHandle);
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
    public class font_get_glyph_extents_func_tCallHandler {
        private HarfBuzz.font_get_glyph_extents_func_t managedCallback;

        public font_get_glyph_extents_func_t NativeCallback;

        /// <summary>
        /// No handle is taken, so this handler lives only as long as something managed references
        /// it; it suits a synchronous call where the caller holds it until the native function
        /// returns.
        /// </summary>
        public font_get_glyph_extents_func_tCallHandler (HarfBuzz.font_get_glyph_extents_func_t managed)
        {
            managedCallback = managed;
            NativeCallback = (nint fontHandle, nint fontData, codepoint_t glyph, nint extentsHandle, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    bool_t __result = managedCallback (font, fontData, glyph, out HarfBuzz.glyph_extents_t extents);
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
    public class font_get_glyph_extents_func_tForeverHandler {
        private HarfBuzz.font_get_glyph_extents_func_t managedCallback;
        private GCHandle gch;

        public font_get_glyph_extents_func_t NativeCallback;

        public font_get_glyph_extents_func_tForeverHandler (HarfBuzz.font_get_glyph_extents_func_t managed)
        {
            managedCallback = managed;
            // The pin is permanent: this object and whatever managedCallback captures stay alive
            // for the rest of the process.
            gch = GCHandle.Alloc (this);
            NativeCallback = (nint fontHandle, nint fontData, codepoint_t glyph, nint extentsHandle, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    bool_t __result = managedCallback (font, fontData, glyph, out HarfBuzz.glyph_extents_t extents);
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
    public class font_get_glyph_extents_func_tNotifiedHandler {
        public font_get_glyph_extents_func_t NativeCallback;
        public GLib.Internal.DestroyNotify DestroyNotify;
        private HarfBuzz.font_get_glyph_extents_func_t managedCallback;
        private GCHandle gch;

        public font_get_glyph_extents_func_tNotifiedHandler (HarfBuzz.font_get_glyph_extents_func_t managed)
        {
            DestroyNotify = new GLib.Internal.DestroyNotify (DestroyCallback);
            managedCallback = managed;
            // A null function leaves NativeCallback and DestroyNotify null without pinning, so the
            // caller can pass nulls straight to the engine.
            if (managedCallback == null)
            {
                NativeCallback = null;
                DestroyNotify = null;
                return;
            }
            gch = GCHandle.Alloc (this);
            NativeCallback = (nint fontHandle, nint fontData, codepoint_t glyph, nint extentsHandle, nint userData) => {
                try {
                    var font = new HarfBuzz.font_t (font_tOwnedHandle.FromUnowned (fontHandle));
                    bool_t __result = managedCallback (font, fontData, glyph, out HarfBuzz.glyph_extents_t extents);
                    extents.Handle.CopyTo (extentsHandle);
                    return (int) __result;
                } catch (Exception e) {
                    GLib.UnhandledException.Raise (e);
                    throw;
                }
            };
        }

        /// <summary>
        /// The engine's release hook; the userData argument is not needed because the handle is a
        /// field of this instance, and the hook must fire at most once.
        /// </summary>
        private void DestroyCallback (IntPtr userData)
        {
            gch.Free ();
        }
    }
}
