/*
 * Bridges a managed move-to drawing delegate to a native callback, which receives the point where
 * a new path segment starts. The async, call, forever and notified handler classes all share one
 * lambda. That lambda copies the function table and state pointers into owned wrappers, forwards
 * drawData and the point, and discards userData. What differs between them is the lifetime of the
 * handler: released after one call, never pinned, pinned permanently, or released when native code
 * invokes DestroyNotify.
 */
using System;
using System.Runtime.InteropServices;
using static GLib.AbiStructExtension;

namespace HarfBuzz.Internal {
	public class draw_move_to_func_tAsyncHandler {
		private HarfBuzz.draw_move_to_func_t managedCallback;
		GCHandle gch;
		public draw_move_to_func_t NativeCallback;

		public draw_move_to_func_tAsyncHandler (HarfBuzz.draw_move_to_func_t managed)
		{
			managedCallback = managed;
			// The handle keeps the handler reachable only until its one invocation frees it.
			// Calling the callback again would double-free gch and throw.
			gch = GCHandle.Alloc (this);
			NativeCallback = (IntPtr dfuncs, IntPtr drawData, IntPtr st, float toX, float toY, IntPtr userData) =>
			{
				try {
					// FromUnowned boxed-copies the native pointers, so the wrappers may outlive
					// this call without touching memory the engine owns.
					HarfBuzz.draw_funcs_t dfuncsOwnedWrapper = new HarfBuzz.draw_funcs_t (draw_funcs_tOwnedHandle.FromUnowned (dfuncs));
					HarfBuzz.draw_state_t stOwnedWrapper = new HarfBuzz.draw_state_t (draw_state_tOwnedHandle.FromUnowned (st));
					managedCallback(dfuncsOwnedWrapper, drawData, stOwnedWrapper, toX, toY);
					gch.Free();
				} catch (Exception e) {
					// The exception goes to GLib's hook first, then the rethrow sends it back to
					// the native caller.
					GLib.UnhandledException.Raise (e);
					throw;
				}
				return;
			};
		}
	}

	/// <summary>
	/// No pinning here: the handler survives only while some managed reference to it exists.
	/// </summary>
	public class draw_move_to_func_tCallHandler {
		private HarfBuzz.draw_move_to_func_t managedCallback;
		public draw_move_to_func_t NativeCallback;

		public draw_move_to_func_tCallHandler (HarfBuzz.draw_move_to_func_t managed)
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

	public class draw_move_to_func_tForeverHandler {
		private HarfBuzz.draw_move_to_func_t managedCallback;
		GCHandle gch;
		public draw_move_to_func_t NativeCallback;

		public draw_move_to_func_tForeverHandler (HarfBuzz.draw_move_to_func_t managed)
		{
			managedCallback = managed;
			// Nothing in this class frees this handle, so the handler is pinned for good.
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

	public class draw_move_to_func_tNotifiedHandler {

		public draw_move_to_func_t NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;

		private HarfBuzz.draw_move_to_func_t managedCallback;
		GCHandle gch;

		public draw_move_to_func_tNotifiedHandler (HarfBuzz.draw_move_to_func_t managed)
		{
			// Created first, but set back to null below when the managed callback is null.
			DestroyNotify = new GLib.Internal.DestroyNotify (DestroyCallback);
			managedCallback = managed;
			if (managedCallback == null) {
				NativeCallback = null;
				DestroyNotify = null;
				return;
			}
			// The pin lasts until DestroyCallback runs, so the handler cannot be collected while
			// native code still holds NativeCallback.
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
		/// Native code calls this once it stops using the callback. Freeing gch a second time would
		/// throw.
		/// </summary>
		private void DestroyCallback (IntPtr userData)
		{
			gch.Free ();
		}
	}
}
