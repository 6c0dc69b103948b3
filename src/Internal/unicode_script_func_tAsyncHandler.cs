/*
 * Turns a managed script lookup delegate into a native callback meant for one invocation. The
 * handler keeps itself alive through a GCHandle, and the callback frees that handle right after
 * computing the script.
 */
using System;
using System.Runtime.InteropServices;

namespace HarfBuzz.Internal {
	public class unicode_script_func_tAsyncHandler
	{
		HarfBuzz.unicode_script_func_t managedCallback;
		GCHandle gch;

		public unicode_script_func_t NativeCallback;
		
		public unicode_script_func_tAsyncHandler (HarfBuzz.unicode_script_func_t managed)
		{
			managedCallback = managed;
			gch = GCHandle.Alloc (this);
			NativeCallback = (nint ufuncs, codepoint_t unicode, nint userData) => {
				HarfBuzz.unicode_funcs_t _ufuncsWrapper = new HarfBuzz.unicode_funcs_t (unicode_funcs_tOwnedHandle.FromUnowned (ufuncs));
				script_t result = managedCallback (_ufuncsWrapper, unicode);
				gch.Free ();
				return result;
			};
		}
	}
}
