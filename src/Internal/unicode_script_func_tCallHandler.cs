/*
 * Turns a managed script lookup delegate into a native callback without any GCHandle, so native
 * code may use it only while managed code still holds a reference to this handler.
 */
using System;

namespace HarfBuzz.Internal {
	public class unicode_script_func_tCallHandler
	{
		HarfBuzz.unicode_script_func_t managedCallback;

		public unicode_script_func_t NativeCallback;
		
		public unicode_script_func_tCallHandler (HarfBuzz.unicode_script_func_t managed)
		{
			managedCallback = managed;
			NativeCallback = (nint ufuncs, codepoint_t unicode, nint userData) => {
				HarfBuzz.unicode_funcs_t _ufuncsWrapper = new HarfBuzz.unicode_funcs_t (unicode_funcs_tOwnedHandle.FromUnowned (ufuncs));
				return managedCallback (_ufuncsWrapper, unicode);
			};
		}
	}
}
