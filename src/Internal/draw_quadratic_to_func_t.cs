/*
 * Lets the native engine call a managed quadratic-segment drawing delegate, passing one control
 * point and an end point. Four handler classes wrap the same lambda. It builds owned wrappers by
 * boxed-copying the function table and drawing state, forwards drawData and the four coordinates
 * in order, and ignores userData. The async class releases its GCHandle after the managed callback
 * returns. The call class takes none. The forever class never releases one. The notified class
 * releases it from DestroyNotify.
 */
using System;
using System.Runtime.InteropServices;
using static GLib.AbiStructExtension;

namespace HarfBuzz.Internal {
	public class draw_quadratic_to_func_tAsyncHandler {
		private HarfBuzz.draw_quadratic_to_func_t managedCallback;
		GCHandle gch;
		public draw_quadratic_to_func_t NativeCallback;

		public draw_quadratic_to_func_tAsyncHandler (HarfBuzz.draw_quadratic_to_func_t managed)
		{
			managedCallback = managed;
			// Keeps the handler alive until the managed callback has run once. A second native
			// call would free an already freed handle and throw.
			gch = GCHandle.Alloc (this);
			NativeCallback = (IntPtr dfuncs, IntPtr drawData, IntPtr st, float controlX, float controlY, float toX, float toY, IntPtr userData) =>
			{
				try {
					// Each wrapper owns a boxed copy, so it stays valid after the engine's call
					// returns and frees only that copy.
					HarfBuzz.draw_funcs_t dfuncsOwnedWrapper = new HarfBuzz.draw_funcs_t (draw_funcs_tOwnedHandle.FromUnowned (dfuncs));
					HarfBuzz.draw_state_t stOwnedWrapper = new HarfBuzz.draw_state_t (draw_state_tOwnedHandle.FromUnowned (st));
					// Arguments arrive as control point then end point and are passed on in the
					// same order.
					managedCallback(dfuncsOwnedWrapper, drawData, stOwnedWrapper, controlX, controlY, toX, toY);
					gch.Free();
				} catch (Exception e) {
					// Reported to GLib's unhandled-exception hook and then rethrown into the
					// native frame.
					GLib.UnhandledException.Raise (e);
					throw;
				}
				return;
			};
		}
	}

	/// <summary>
	/// Has no GCHandle, so the handler is reachable only while managed code keeps a reference to
	/// it.
	/// </summary>
	public class draw_quadratic_to_func_tCallHandler {
		private HarfBuzz.draw_quadratic_to_func_t managedCallback;
		public draw_quadratic_to_func_t NativeCallback;

		public draw_quadratic_to_func_tCallHandler (HarfBuzz.draw_quadratic_to_func_t managed)
		{
			managedCallback = managed;
			NativeCallback = (IntPtr dfuncs, IntPtr drawData, IntPtr st, float controlX, float controlY, float toX, float toY, IntPtr userData) =>
			{
				try {
					HarfBuzz.draw_funcs_t dfuncsOwnedWrapper = new HarfBuzz.draw_funcs_t (draw_funcs_tOwnedHandle.FromUnowned (dfuncs));
					HarfBuzz.draw_state_t stOwnedWrapper = new HarfBuzz.draw_state_t (draw_state_tOwnedHandle.FromUnowned (st));
					managedCallback(dfuncsOwnedWrapper, drawData, stOwnedWrapper, controlX, controlY, toX, toY);
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
					throw;
				}
				return;
			};
		}
	}

	public class draw_quadratic_to_func_tForeverHandler {
		private HarfBuzz.draw_quadratic_to_func_t managedCallback;
		GCHandle gch;
		public draw_quadratic_to_func_t NativeCallback;

		public draw_quadratic_to_func_tForeverHandler (HarfBuzz.draw_quadratic_to_func_t managed)
		{
			managedCallback = managed;
			// Pins the handler for the life of the process, since no member here ever frees the
			// handle.
			gch = GCHandle.Alloc (this);
			NativeCallback = (IntPtr dfuncs, IntPtr drawData, IntPtr st, float controlX, float controlY, float toX, float toY, IntPtr userData) =>
			{
				try {
					HarfBuzz.draw_funcs_t dfuncsOwnedWrapper = new HarfBuzz.draw_funcs_t (draw_funcs_tOwnedHandle.FromUnowned (dfuncs));
					HarfBuzz.draw_state_t stOwnedWrapper = new HarfBuzz.draw_state_t (draw_state_tOwnedHandle.FromUnowned (st));
					managedCallback(dfuncsOwnedWrapper, drawData, stOwnedWrapper, controlX, controlY, toX, toY);
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
					throw;
				}
				return;
			};
		}

	}

	public class draw_quadratic_to_func_tNotifiedHandler {

		public draw_quadratic_to_func_t NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;

		private HarfBuzz.draw_quadratic_to_func_t managedCallback;
		GCHandle gch;

		public draw_quadratic_to_func_tNotifiedHandler (HarfBuzz.draw_quadratic_to_func_t managed)
		{
			DestroyNotify = new GLib.Internal.DestroyNotify (DestroyCallback);
			managedCallback = managed;
			// A null delegate produces a handler whose NativeCallback and DestroyNotify are both
			// null, with nothing pinned.
			if (managedCallback == null) {
				NativeCallback = null;
				DestroyNotify = null;
				return;
			}
			// The pin is released only by DestroyCallback, which keeps the handler alive for as
			// long as native code may call it.
			gch = GCHandle.Alloc (this);
			NativeCallback = (IntPtr dfuncs, IntPtr drawData, IntPtr st, float controlX, float controlY, float toX, float toY, IntPtr userData) =>
			{
				try {
					HarfBuzz.draw_funcs_t dfuncsOwnedWrapper = new HarfBuzz.draw_funcs_t (draw_funcs_tOwnedHandle.FromUnowned (dfuncs));
					HarfBuzz.draw_state_t stOwnedWrapper = new HarfBuzz.draw_state_t (draw_state_tOwnedHandle.FromUnowned (st));
					managedCallback(dfuncsOwnedWrapper, drawData, stOwnedWrapper, controlX, controlY, toX, toY);
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
					throw;
				}
				return;
			};
		}

		/// <summary>
		/// The engine calls this when it no longer needs the callback, ending the pin. Freeing gch
		/// twice would throw.
		/// </summary>
		private void DestroyCallback (IntPtr userData)
		{
			gch.Free ();
		}
	}
}
