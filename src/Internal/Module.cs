/*
 * The pieces Module.Initialize installs: the resolver that maps the "HarfBuzz" name of every
 * DllImport to the platform's native library, and the registration of the records' boxed types
 * with GObject's type system.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace HarfBuzz.Internal
{
	public static class ImportResolver
	{
		/// <summary>
		/// The GObject library depends on the core library, so its handle finds the hb_* functions
		/// as well as the hb_gobject_* type functions.
		/// </summary>
		public static IntPtr Resolve (string libraryName, Assembly assembly, DllImportSearchPath? searchPath)
		{
			if (libraryName != "HarfBuzz")
				return IntPtr.Zero;

			if (OperatingSystem.IsWindows ())
				return NativeLibrary.Load ("libharfbuzz-gobject-0.dll", assembly, searchPath);
			if (OperatingSystem.IsMacOS ())
				return NativeLibrary.Load ("libharfbuzz-gobject.0.dylib", assembly, searchPath);
			return NativeLibrary.Load ("libharfbuzz-gobject.so.0", assembly, searchPath);
		}
	}

	public static class TypeRegistration
	{
		/// <summary>
		/// Each record's type function registers its boxed type with GObject on the first call.
		/// </summary>
		public static void RegisterTypes ()
		{
			Register<HarfBuzz.blob_t> ();
			Register<HarfBuzz.buffer_t> ();
			Register<HarfBuzz.color_line_t> ();
			Register<HarfBuzz.color_stop_t> ();
			Register<HarfBuzz.draw_funcs_t> ();
			Register<HarfBuzz.draw_state_t> ();
			Register<HarfBuzz.face_t> ();
			Register<HarfBuzz.feature_t> ();
			Register<HarfBuzz.font_funcs_t> ();
			Register<HarfBuzz.font_t> ();
			Register<HarfBuzz.glyph_info_t> ();
			Register<HarfBuzz.glyph_position_t> ();
			Register<HarfBuzz.map_t> ();
			Register<HarfBuzz.ot_math_glyph_part_t> ();
			Register<HarfBuzz.ot_math_glyph_variant_t> ();
			Register<HarfBuzz.ot_var_axis_info_t> ();
			Register<HarfBuzz.paint_funcs_t> ();
			Register<HarfBuzz.segment_properties_t> ();
			Register<HarfBuzz.set_t> ();
			Register<HarfBuzz.shape_plan_t> ();
			Register<HarfBuzz.unicode_funcs_t> ();
			Register<HarfBuzz.user_data_key_t> ();
		}

		private static void Register<T> () where T : GObject.GTypeProvider
		{
			try {
				T.GetGType ();
			} catch (EntryPointNotFoundException) {
				// An older native library has no boxed type for this record.
			}
		}
	}
}
