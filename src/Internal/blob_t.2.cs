using System;
using System.Runtime.InteropServices;

namespace HarfBuzz.Internal {
	public partial class blob_t {
		[DllImport("HarfBuzz", EntryPoint = "hb_gobject_blob_get_type")]
		public static extern nuint GetGType();
		
		public blob_t ()
		{
		}
	}
}
