using System.Runtime.InteropServices;

namespace HarfBuzz.Internal {
	using GLib;
	using GLib.Internal;
	using HarfBuzz;
	using HarfBuzz.Internal;

	public partial class buffer_message_func_tForeverHandler {
		private HarfBuzz.buffer_message_func_t managedCallback;
		private GCHandle gch;

		public buffer_message_func_t NativeCallback;

		public buffer_message_func_tForeverHandler(HarfBuzz.buffer_message_func_t managed)
		{
			this.managedCallback = managed;

			gch = GCHandle.Alloc (this);

			NativeCallback = (buffer, font, message, userData) => {
				var arg0 = new HarfBuzz.buffer_t (HarfBuzz.Internal.buffer_tOwnedHandle.FromUnowned (buffer));
				var arg1 = new HarfBuzz.font_t (HarfBuzz.Internal.font_tOwnedHandle.FromUnowned (font));
				var arg2 = message.ConvertToString();
				var __result = (bool_t) managedCallback(arg0, arg1, arg2);

				return (int) __result;
			};
		}
	}
}
