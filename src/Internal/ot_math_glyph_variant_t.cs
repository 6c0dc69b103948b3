/*
 * Exposes the native GObject type id of the math glyph variant struct through P/Invoke.
 */
using System;
using System.Runtime.InteropServices;
using HarfBuzz;

namespace HarfBuzz.Internal
{
	public class ot_math_glyph_variant_t
	{
		[DllImport("HarfBuzz", EntryPoint = "hb_gobject_ot_math_glyph_variant_get_type")]
		public static extern nuint GetGType();
	}
}
