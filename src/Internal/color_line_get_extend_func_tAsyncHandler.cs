using System.Runtime.InteropServices;

namespace HarfBuzz.Internal {
	using GLib;
	using GLib.Internal;
	using HarfBuzz;
	using HarfBuzz.Internal;

	public partial class color_line_get_extend_func_tAsyncHandler {
		private HarfBuzz.color_line_get_extend_func_t managedCallback;
		private GCHandle gch;

		public color_line_get_extend_func_t NativeCallback;

		public color_line_get_extend_func_tAsyncHandler(HarfBuzz.color_line_get_extend_func_t managed)
		{
			this.managedCallback = managed;

			gch = GCHandle.Alloc (this);

			NativeCallback = (colorLine, colorLineData, userData) => {
				var arg0 = new HarfBuzz.color_line_t (HarfBuzz.Internal.color_line_tOwnedHandle.FromUnowned (colorLine));
				var __result = managedCallback(arg0, colorLineData);
	gch.Free();

				return __result;
			};
		}
	}
}
