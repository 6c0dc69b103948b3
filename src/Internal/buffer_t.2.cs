using System;
using System.Runtime.InteropServices;

namespace HarfBuzz.Internal {
	public partial class buffer_t {
		[DllImport("HarfBuzz", EntryPoint = "hb_gobject_buffer_get_type")]
		public static extern nuint GetGType();
		
		public buffer_t ()
		{
		}
	}
}
