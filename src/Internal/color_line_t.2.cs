using System;
using System.Runtime.InteropServices;

namespace HarfBuzz.Internal {
	public partial class color_line_t {
		[DllImport("HarfBuzz", EntryPoint = "hb_gobject_color_line_get_type")]
		public static extern nuint GetGType();
		
		public color_line_t ()
		{
		}
	}
}
