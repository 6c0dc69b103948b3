/*
 * Adapts a managed line-segment drawing delegate into a native callback in four lifetime variants.
 * All four share one lambda: it boxed-copies the function table and drawing state into owned
 * wrappers, forwards drawData and the end point, and ignores userData. The async variant frees its
 * GCHandle after the managed callback returns. The call variant holds none. The forever variant
 * never frees its handle. The notified variant frees it when native code invokes DestroyNotify.
 */
using System;
using System.Runtime.InteropServices;
using static GLib.AbiStructExtension;

namespace HarfBuzz.Internal {
	public class draw_line_to_func_tAsyncHandler {
		private HarfBuzz.draw_line_to_func_t managedCallback;
		GCHandle gch;
		public draw_line_to_func_t NativeCallback;

		public draw_line_to_func_tAsyncHandler (HarfBuzz.draw_line_to_func_t managed)
		{
			managedCallback = managed;
			// Pins the handler until its single expected invocation. A second native call would
			// free gch again, which throws, so the native side may call it only once.
			gch = GCHandle.Alloc (this);
			NativeCallback = (IntPtr dfuncs, IntPtr drawData, IntPtr st, float toX, float toY, IntPtr userData) =>
			{
				try {
					// Copying both pointers keeps the wrappers valid after the native call
					// returns. Each wrapper frees only its own copy.
					HarfBuzz.draw_funcs_t dfuncsOwnedWrapper = new HarfBuzz.draw_funcs_t (draw_funcs_tOwnedHandle.FromUnowned (dfuncs));
					HarfBuzz.draw_state_t stOwnedWrapper = new HarfBuzz.draw_state_t (draw_state_tOwnedHandle.FromUnowned (st));
					managedCallback(dfuncsOwnedWrapper, drawData, stOwnedWrapper, toX, toY);
					gch.Free();
				} catch (Exception e) {
					// Reports the exception to GLib's unhandled-exception hook, then rethrows it
					// to the native caller.
					GLib.UnhandledException.Raise (e);
					throw;
				}
				return;
			};
		}
	}

	/// <summary>
	/// Holds no GCHandle, so whoever registers NativeCallback must keep this handler referenced for
	/// as long as the callback can run.
	/// </summary>
	public class draw_line_to_func_tCallHandler {
		private HarfBuzz.draw_line_to_func_t managedCallback;
		public draw_line_to_func_t NativeCallback;

		public draw_line_to_func_tCallHandler (HarfBuzz.draw_line_to_func_t managed)
		{
			managedCallback = managed;
			NativeCallback = (IntPtr dfuncs, IntPtr drawData, IntPtr st, float toX, float toY, IntPtr userData) =>
			{
				try {
					HarfBuzz.draw_funcs_t dfuncsOwnedWrapper = new HarfBuzz.draw_funcs_t (draw_funcs_tOwnedHandle.FromUnowned (dfuncs));
					HarfBuzz.draw_state_t stOwnedWrapper = new HarfBuzz.draw_state_t (draw_state_tOwnedHandle.FromUnowned (st));
					managedCallback(dfuncsOwnedWrapper, drawData, stOwnedWrapper, toX, toY);
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
					throw;
				}
				return;
			};
		}
	}

	public class draw_line_to_func_tForeverHandler {
		private HarfBuzz.draw_line_to_func_t managedCallback;
		GCHandle gch;
		public draw_line_to_func_t NativeCallback;

		public draw_line_to_func_tForeverHandler (HarfBuzz.draw_line_to_func_t managed)
		{
			managedCallback = managed;
			// Allocated once and never freed here, which keeps the handler and its delegate alive
			// permanently.
			gch = GCHandle.Alloc (this);
			NativeCallback = (IntPtr dfuncs, IntPtr drawData, IntPtr st, float toX, float toY, IntPtr userData) =>
			{
				try {
					HarfBuzz.draw_funcs_t dfuncsOwnedWrapper = new HarfBuzz.draw_funcs_t (draw_funcs_tOwnedHandle.FromUnowned (dfuncs));
					HarfBuzz.draw_state_t stOwnedWrapper = new HarfBuzz.draw_state_t (draw_state_tOwnedHandle.FromUnowned (st));
					managedCallback(dfuncsOwnedWrapper, drawData, stOwnedWrapper, toX, toY);
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
					throw;
				}
				return;
			};
		}

	}

	public class draw_line_to_func_tNotifiedHandler {

		public draw_line_to_func_t NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;

		private HarfBuzz.draw_line_to_func_t managedCallback;
		GCHandle gch;

		public draw_line_to_func_tNotifiedHandler (HarfBuzz.draw_line_to_func_t managed)
		{
			DestroyNotify = new GLib.Internal.DestroyNotify (DestroyCallback);
			managedCallback = managed;
			// With no managed callback, both native-facing members are null and nothing is pinned.
			if (managedCallback == null) {
				NativeCallback = null;
				DestroyNotify = null;
				return;
			}
			gch = GCHandle.Alloc (this);
			NativeCallback = (IntPtr dfuncs, IntPtr drawData, IntPtr st, float toX, float toY, IntPtr userData) =>
			{
				try {
					HarfBuzz.draw_funcs_t dfuncsOwnedWrapper = new HarfBuzz.draw_funcs_t (draw_funcs_tOwnedHandle.FromUnowned (dfuncs));
					HarfBuzz.draw_state_t stOwnedWrapper = new HarfBuzz.draw_state_t (draw_state_tOwnedHandle.FromUnowned (st));
					managedCallback(dfuncsOwnedWrapper, drawData, stOwnedWrapper, toX, toY);
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
					throw;
				}
				return;
			};
		}

		/// <summary>
		/// Invoked by native code when it drops the callback. Freeing gch ends the pin so the
		/// handler can be collected.
		/// </summary>
		private void DestroyCallback (IntPtr userData)
		{
			gch.Free ();
		}
	}
}
