/*
 * Turns a managed cubic-segment drawing delegate into a native callback. Three handler classes
 * build the same lambda. It copies the native function table and drawing state into owned
 * wrappers, passes drawData and both control points and the end point through unchanged, and
 * ignores userData. The classes differ only in how long the handler stays reachable: it is not
 * pinned, it is pinned by a GCHandle that is never freed, or it is pinned until native code calls
 * DestroyNotify.
 */
using System;
using System.Runtime.InteropServices;
using static GLib.AbiStructExtension;

namespace HarfBuzz.Internal {
	/// <summary>
	/// No GCHandle is taken, so the handler and its NativeCallback delegate stay alive only while
	/// managed code holds a reference.
	/// </summary>
	public class draw_cubic_to_func_tCallHandler {
		private HarfBuzz.draw_cubic_to_func_t managedCallback;
		public draw_cubic_to_func_t NativeCallback;

		public draw_cubic_to_func_tCallHandler (HarfBuzz.draw_cubic_to_func_t managed)
		{
			managedCallback = managed;
			NativeCallback = (IntPtr dfuncs, IntPtr drawData, IntPtr st, float control1X, float control1Y, float control2X, float control2Y, float toX, float toY, IntPtr userData) =>
			{
				try {
					// FromUnowned copies the borrowed pointer, so this wrapper owns and frees only
					// its own copy, never the native caller's.
					HarfBuzz.draw_funcs_t dfuncsOwnedWrapper = new HarfBuzz.draw_funcs_t (draw_funcs_tOwnedHandle.FromUnowned (dfuncs));
					HarfBuzz.draw_state_t stOwnedWrapper = new HarfBuzz.draw_state_t (draw_state_tOwnedHandle.FromUnowned (st));
					managedCallback(dfuncsOwnedWrapper, drawData, stOwnedWrapper, control1X, control1Y, control2X, control2Y, toX, toY);
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
					throw;
				}
				return;
			};
		}
	}

	public class draw_cubic_to_func_tForeverHandler {
		private HarfBuzz.draw_cubic_to_func_t managedCallback;
		GCHandle gch;
		public draw_cubic_to_func_t NativeCallback;

		public draw_cubic_to_func_tForeverHandler (HarfBuzz.draw_cubic_to_func_t managed)
		{
			managedCallback = managed;
			// Nothing in this class frees gch, so the handler lives for the rest of the process.
			gch = GCHandle.Alloc (this);
			NativeCallback = (IntPtr dfuncs, IntPtr drawData, IntPtr st, float control1X, float control1Y, float control2X, float control2Y, float toX, float toY, IntPtr userData) =>
			{
				try {
					HarfBuzz.draw_funcs_t dfuncsOwnedWrapper = new HarfBuzz.draw_funcs_t (draw_funcs_tOwnedHandle.FromUnowned (dfuncs));
					HarfBuzz.draw_state_t stOwnedWrapper = new HarfBuzz.draw_state_t (draw_state_tOwnedHandle.FromUnowned (st));
					managedCallback(dfuncsOwnedWrapper, drawData, stOwnedWrapper, control1X, control1Y, control2X, control2Y, toX, toY);
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
					throw;
				}
				return;
			};
		}

	}

	public class draw_cubic_to_func_tNotifiedHandler {

		public draw_cubic_to_func_t NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;

		private HarfBuzz.draw_cubic_to_func_t managedCallback;
		GCHandle gch;

		public draw_cubic_to_func_tNotifiedHandler (HarfBuzz.draw_cubic_to_func_t managed)
		{
			DestroyNotify = new GLib.Internal.DestroyNotify (DestroyCallback);
			managedCallback = managed;
			// A null managed callback leaves both NativeCallback and DestroyNotify null and
			// allocates no GCHandle.
			if (managedCallback == null) {
				NativeCallback = null;
				DestroyNotify = null;
				return;
			}
			gch = GCHandle.Alloc (this);
			NativeCallback = (IntPtr dfuncs, IntPtr drawData, IntPtr st, float control1X, float control1Y, float control2X, float control2Y, float toX, float toY, IntPtr userData) =>
			{
				try {
					HarfBuzz.draw_funcs_t dfuncsOwnedWrapper = new HarfBuzz.draw_funcs_t (draw_funcs_tOwnedHandle.FromUnowned (dfuncs));
					HarfBuzz.draw_state_t stOwnedWrapper = new HarfBuzz.draw_state_t (draw_state_tOwnedHandle.FromUnowned (st));
					managedCallback(dfuncsOwnedWrapper, drawData, stOwnedWrapper, control1X, control1Y, control2X, control2Y, toX, toY);
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
					throw;
				}
				return;
			};
		}

		/// <summary>
		/// Native code calls this when it drops the callback. Freeing gch lets the handler be
		/// collected, and a second call would throw, since a GCHandle can be freed only once.
		/// </summary>
		private void DestroyCallback (IntPtr userData)
		{
			gch.Free ();
		}
	}
}
