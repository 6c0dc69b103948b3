/*
 * Exposes the native GObject type id for the colour line type; the class itself holds no state.
 */
namespace HarfBuzz.Internal
{
    using System;
    using System.Runtime.InteropServices;
    
    public partial class color_line_t
    {
        
        [DllImport("HarfBuzz", EntryPoint = "hb_gobject_color_line_get_type")]
        public static extern nuint GetGType();

        public color_line_t() {
        }
    }
}
