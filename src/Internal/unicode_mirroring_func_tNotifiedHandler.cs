/*
 * Turns a managed mirroring delegate into a native callback paired with a destroy notifier. The
 * constructor keeps the handler alive with a GCHandle, and DestroyCallback frees it once native
 * code reports it is done.
 */
using System;
using System.Runtime.InteropServices;

namespace HarfBuzz.Internal {
	public class unicode_mirroring_func_tNotifiedHandler
	{
		HarfBuzz.unicode_mirroring_func_t managedCallback;
		GCHandle gch;

		public unicode_mirroring_func_t NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;
		
		public unicode_mirroring_func_tNotifiedHandler (HarfBuzz.unicode_mirroring_func_t managed)
		{
			DestroyNotify = DestroyCallback;
			managedCallback = managed;
			// A null delegate yields a null callback and a null notifier and allocates no handle,
			// so there is nothing to free later.
			if (managedCallback == null) {
				NativeCallback = null;
				DestroyNotify = null;
				return;
			}
			gch = GCHandle.Alloc (this);
			NativeCallback = (nint ufuncs, codepoint_t unicode, nint userData) => {
				HarfBuzz.unicode_funcs_t _ufuncsWrapper = new HarfBuzz.unicode_funcs_t (unicode_funcs_tOwnedHandle.FromUnowned (ufuncs));
				return (uint) managedCallback (_ufuncsWrapper, unicode);
			};
		}
		
		void DestroyCallback (nint userData)
		{
			gch.Free ();
		}
	}
}
