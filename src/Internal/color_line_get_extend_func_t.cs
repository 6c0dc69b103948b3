/*
 * Turns a managed callback that chooses a colour line's extend mode into a delegate native code
 * can call, in four lifetime variants. Each variant copies the native colour line into an owned
 * managed wrapper and passes the colour-line data pointer through unchanged. The managed
 * callback's paint_extend_t result is returned to native code, and the userData argument is not
 * used. Call holds no GC handle, Async frees its handle after one call returns normally, Forever
 * never frees it, and Notified frees it when native code invokes DestroyNotify. Exceptions go to
 * GLib's unhandled-exception hook and are then rethrown.
 */
namespace HarfBuzz.Internal
{
    using System;
    using System.Runtime.InteropServices;
    
    public partial class color_line_get_extend_func_tAsyncHandler
    {
        HarfBuzz.color_line_get_extend_func_t managedCallback;
        GCHandle gch;
        public color_line_get_extend_func_t NativeCallback;
        public color_line_get_extend_func_tAsyncHandler(HarfBuzz.color_line_get_extend_func_t managed)
        {
            managedCallback = managed;
            // Roots this handler so the delegate stays alive until the single call expected of it
            // completes.
            gch = GCHandle.Alloc(this);
            NativeCallback = (IntPtr colorLine, IntPtr colorLineData, IntPtr userData) =>
            {
                try {
                    // FromUnowned makes a boxed copy, so the managed colour line owns its own
                    // reference independent of the native pointer.
                    var colorLine_managed = new HarfBuzz.color_line_t(HarfBuzz.Internal.color_line_tOwnedHandle.FromUnowned(colorLine));
                    // colorLineData is handed over as a raw pointer; interpreting it is up to the
                    // managed callback.
                    paint_extend_t __result = managedCallback(colorLine_managed, colorLineData);
                    // Freed only on a normal return; a throwing callback leaves through the catch
                    // path before this line.
                    gch.Free();
                    return __result;
                } catch (Exception e) {
                    // Reports to GLib first, then rethrows the original exception.
                    GLib.UnhandledException.Raise(e);
                    throw;
                }
            };
        }
    }
    
    public partial class color_line_get_extend_func_tCallHandler
    {
        HarfBuzz.color_line_get_extend_func_t managedCallback;
        public color_line_get_extend_func_t NativeCallback;
        public color_line_get_extend_func_tCallHandler(HarfBuzz.color_line_get_extend_func_t managed)
        {
            managedCallback = managed;
            // Without a GC handle, the caller must keep this handler referenced while native code
            // may call NativeCallback.
            NativeCallback = (IntPtr colorLine, IntPtr colorLineData, IntPtr userData) =>
            {
                try {
                    var colorLine_managed = new HarfBuzz.color_line_t(HarfBuzz.Internal.color_line_tOwnedHandle.FromUnowned(colorLine));
                    return managedCallback(colorLine_managed, colorLineData);
                } catch (Exception e) {
                    GLib.UnhandledException.Raise(e);
                    throw;
                }
            };
        }
    }
    
    public partial class color_line_get_extend_func_tForeverHandler
    {
        HarfBuzz.color_line_get_extend_func_t managedCallback;
        GCHandle gch;
        public color_line_get_extend_func_t NativeCallback;
        public color_line_get_extend_func_tForeverHandler(HarfBuzz.color_line_get_extend_func_t managed)
        {
            managedCallback = managed;
            // Never freed, so this handler and its callback remain reachable for the rest of the
            // process.
            gch = GCHandle.Alloc(this);
            NativeCallback = (IntPtr colorLine, IntPtr colorLineData, IntPtr userData) =>
            {
                try {
                    var colorLine_managed = new HarfBuzz.color_line_t(HarfBuzz.Internal.color_line_tOwnedHandle.FromUnowned(colorLine));
                    return managedCallback(colorLine_managed, colorLineData);
                } catch (Exception e) {
                    GLib.UnhandledException.Raise(e);
                    throw;
                }
            };
        }
    }
    
    public partial class color_line_get_extend_func_tNotifiedHandler
    {
        HarfBuzz.color_line_get_extend_func_t managedCallback;
        GCHandle gch;
        public color_line_get_extend_func_t NativeCallback;
        public GLib.Internal.DestroyNotify DestroyNotify;
        public color_line_get_extend_func_tNotifiedHandler(HarfBuzz.color_line_get_extend_func_t managed)
        {
            // When the managed callback is null, both delegates are cleared and no GC handle is
            // allocated, so native code gets null for both.
            DestroyNotify = new GLib.Internal.DestroyNotify(DestroyCallback);
            managedCallback = managed;
            if (managedCallback == null)
            {
                NativeCallback = null;
                DestroyNotify = null;
                return; 
            }
            gch = GCHandle.Alloc(this);
            NativeCallback = (IntPtr colorLine, IntPtr colorLineData, IntPtr userData) =>
            {
                try {
                    var colorLine_managed = new HarfBuzz.color_line_t(HarfBuzz.Internal.color_line_tOwnedHandle.FromUnowned(colorLine));
                    return managedCallback(colorLine_managed, colorLineData);
                } catch (Exception e) {
                    GLib.UnhandledException.Raise(e);
                    throw;
                }
            };
        }
        /// <summary>
        /// Native code calls this when it no longer needs the callback, releasing the GC handle
        /// taken in the constructor.
        /// </summary>
        void DestroyCallback(IntPtr userData)
        {
            gch.Free();
        }
    }
}
