/*
 * Turns a managed buffer-message callback into a delegate native code can call, in four lifetime
 * variants. Each variant copies the native buffer and font pointers into owned managed wrappers
 * and converts the message to a string before calling the managed callback. They differ in how
 * long they keep themselves reachable. Call holds no GC handle; Async frees its handle after one
 * call returns normally; Forever never frees it; Notified frees it when native code invokes
 * DestroyNotify. Exceptions go to GLib's unhandled-exception hook and are then rethrown.
 */
namespace HarfBuzz.Internal
{
    using System;
    using System.Runtime.InteropServices;
    
    public partial class buffer_message_func_tAsyncHandler
    {
        HarfBuzz.buffer_message_func_t managedCallback;
        GCHandle gch;
        public buffer_message_func_t NativeCallback;
        public buffer_message_func_tAsyncHandler(HarfBuzz.buffer_message_func_t managed)
        {
            managedCallback = managed;
            // A normal GC handle roots this handler, and with it the delegate, while native code
            // holds only the function pointer.
            gch = GCHandle.Alloc(this);
            NativeCallback = (IntPtr buffer, IntPtr font, GLib.Internal.NonNullableUtf8StringHandle message, IntPtr userData) =>
            {
                try {
                    // FromUnowned makes a boxed copy, so the managed wrappers own their references
                    // and the native pointers stay with the caller.
                    var buffer_managed = new HarfBuzz.buffer_t(HarfBuzz.Internal.buffer_tOwnedHandle.FromUnowned(buffer));
                    var font_managed = new HarfBuzz.font_t(HarfBuzz.Internal.font_tOwnedHandle.FromUnowned(font));
                    var message_managed = message.ConvertToString();
                    bool_t __result = managedCallback(buffer_managed, font_managed, message_managed);
                    // The handle is freed only after the managed callback returns normally; if the
                    // callback throws, the catch path rethrows without reaching this line.
                    gch.Free();
                    return __result;
                } catch (Exception e) {
                    // Reports to GLib's unhandled-exception hook first, then rethrows the same
                    // exception.
                    GLib.UnhandledException.Raise(e);
                    throw;
                }
            };
        }
    }
    
    public partial class buffer_message_func_tCallHandler
    {
        HarfBuzz.buffer_message_func_t managedCallback;
        public buffer_message_func_t NativeCallback;
        /// <summary>
        /// Takes no GC handle, so the caller must keep this handler referenced for as long as
        /// native code may call NativeCallback.
        /// </summary>
        public buffer_message_func_tCallHandler(HarfBuzz.buffer_message_func_t managed)
        {
            managedCallback = managed;
            NativeCallback = (IntPtr buffer, IntPtr font, GLib.Internal.NonNullableUtf8StringHandle message, IntPtr userData) =>
            {
                try {
                    var buffer_managed = new HarfBuzz.buffer_t(HarfBuzz.Internal.buffer_tOwnedHandle.FromUnowned(buffer));
                    var font_managed = new HarfBuzz.font_t(HarfBuzz.Internal.font_tOwnedHandle.FromUnowned(font));
                    var message_managed = message.ConvertToString();
                    return managedCallback(buffer_managed, font_managed, message_managed);
                } catch (Exception e) {
                    GLib.UnhandledException.Raise(e);
                    throw;
                }
            };
        }
    }
    
    public partial class buffer_message_func_tForeverHandler
    {
        HarfBuzz.buffer_message_func_t managedCallback;
        GCHandle gch;
        public buffer_message_func_t NativeCallback;
        public buffer_message_func_tForeverHandler(HarfBuzz.buffer_message_func_t managed)
        {
            managedCallback = managed;
            // This GC handle is never freed, so the handler and its callback stay reachable for
            // the rest of the process.
            gch = GCHandle.Alloc(this);
            NativeCallback = (IntPtr buffer, IntPtr font, GLib.Internal.NonNullableUtf8StringHandle message, IntPtr userData) =>
            {
                try {
                    var buffer_managed = new HarfBuzz.buffer_t(HarfBuzz.Internal.buffer_tOwnedHandle.FromUnowned(buffer));
                    var font_managed = new HarfBuzz.font_t(HarfBuzz.Internal.font_tOwnedHandle.FromUnowned(font));
                    var message_managed = message.ConvertToString();
                    return managedCallback(buffer_managed, font_managed, message_managed);
                } catch (Exception e) {
                    GLib.UnhandledException.Raise(e);
                    throw;
                }
            };
        }
    }
    
    public partial class buffer_message_func_tNotifiedHandler
    {
        HarfBuzz.buffer_message_func_t managedCallback;
        GCHandle gch;
        public buffer_message_func_t NativeCallback;
        public GLib.Internal.DestroyNotify DestroyNotify;
        public buffer_message_func_tNotifiedHandler(HarfBuzz.buffer_message_func_t managed)
        {
            // The DestroyNotify delegate is built first; when no managed callback is given, both
            // delegates are cleared and no GC handle is taken, so native code receives null for
            // both.
            DestroyNotify = new GLib.Internal.DestroyNotify(DestroyCallback);
            managedCallback = managed;
            if (managedCallback == null)
            {
                NativeCallback = null;
                DestroyNotify = null;
                return; 
            }
            gch = GCHandle.Alloc(this);
            NativeCallback = (IntPtr buffer, IntPtr font, GLib.Internal.NonNullableUtf8StringHandle message, IntPtr userData) =>
            {
                try {
                    var buffer_managed = new HarfBuzz.buffer_t(HarfBuzz.Internal.buffer_tOwnedHandle.FromUnowned(buffer));
                    var font_managed = new HarfBuzz.font_t(HarfBuzz.Internal.font_tOwnedHandle.FromUnowned(font));
                    var message_managed = message.ConvertToString();
                    return managedCallback(buffer_managed, font_managed, message_managed);
                } catch (Exception e) {
                    GLib.UnhandledException.Raise(e);
                    throw;
                }
            };
        }
        /// <summary>
        /// Called by native code once it has finished with the callback, releasing the GC handle
        /// taken in the constructor.
        /// </summary>
        void DestroyCallback(IntPtr userData)
        {
            gch.Free();
        }
    }
}
