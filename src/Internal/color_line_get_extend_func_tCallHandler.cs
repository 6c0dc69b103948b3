namespace HarfBuzz.Internal {
	using GLib;
	using GLib.Internal;
	using HarfBuzz;
	using HarfBuzz.Internal;

	public partial class color_line_get_extend_func_tCallHandler {
		private HarfBuzz.color_line_get_extend_func_t managedCallback;
		public color_line_get_extend_func_t NativeCallback;

		public color_line_get_extend_func_tCallHandler (HarfBuzz.color_line_get_extend_func_t managed)
		{
			this.managedCallback = managed;

			NativeCallback = (colorLine, colorLineData, userData) => {
				var arg0 = new HarfBuzz.color_line_t (HarfBuzz.Internal.color_line_tOwnedHandle.FromUnowned (colorLine));
				var __result = managedCallback(arg0, colorLineData);

				return __result;
			};
		}
	}
}
