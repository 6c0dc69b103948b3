/*
 * Describes, in managed form, the memory layouts and callback shapes that the native shaping
 * engine exchanges with managed code. Structs whose names end in tData mirror native records field
 * for field, so their field order sets each offset. Delegates give the shapes of functions the
 * engine calls back into to draw outlines, paint color glyphs, read font metrics and tables, and
 * query Unicode properties. Fonts, buffers, faces and function tables travel as opaque nint
 * handles, and user data is an nint handed back to each callback. Two explicit-layout unions at
 * the end let one 4-byte slot be read as integers, a float, or short and byte arrays.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace HarfBuzz.Internal {
	public partial struct aat_layout_feature_selector_info_tData {

		public uint NameId;
		public HarfBuzz.aat_layout_feature_selector_t Enable;
		public HarfBuzz.aat_layout_feature_selector_t Disable;
		public uint Reserved;
	}
	/// <summary>
	/// Receives a diagnostic text for a buffer during shaping. The message is marshalled as a
	/// non-null UTF-8 string, and the engine reads the int result as a boolean.
	/// </summary>
	public delegate int buffer_message_func_t (nint buffer, nint font, GLib.Internal.NonNullableUtf8StringHandle message, nint userData);
	/// <summary>
	/// Writes stops beginning at index start into the native array behind colorStops. It returns
	/// the line's total stop count, so a caller can page through the stops by advancing start.
	/// </summary>
	public delegate uint color_line_get_color_stops_func_t (nint colorLine, nint colorLineData, uint start, out uint count, nint colorStops, nint userData);
	public delegate HarfBuzz.paint_extend_t color_line_get_extend_func_t (nint colorLine, nint colorLineData, nint userData);
	public partial struct color_line_tData {

		/// <summary>
		/// Data is passed to both callbacks below, each with its own user-data pointer. Because the
		/// callbacks are delegate fields, the delegate objects must stay referenced from managed
		/// code as long as native code may call them, or the garbage collector can reclaim them.
		/// </summary>
		public nint Data;
		public HarfBuzz.Internal.color_line_get_color_stops_func_t GetColorStops;
		public nint GetColorStopsUserData;
		public HarfBuzz.Internal.color_line_get_extend_func_t GetExtend;
		public nint GetExtendUserData;
		public nint Reserved0;
		public nint Reserved1;
		public nint Reserved2;
		public nint Reserved3;
		public nint Reserved4;
		public nint Reserved5;
		public nint Reserved6;
		public nint Reserved7;
		public nint Reserved8;
	}
	public partial struct color_stop_tData {

		/// <summary>
		/// Offset places the stop along the color line. When IsForeground is nonzero, the stop uses
		/// the foreground color instead of the packed Color value.
		/// </summary>
		public float Offset;
		public int IsForeground;
		public uint Color;
	}
	/// <summary>
	/// Called with the registered user data once the native owner no longer needs it, which is
	/// where resources tied to userData are released.
	/// </summary>
	public delegate void destroy_func_t (nint userData);
	/// <summary>
	/// All draw callbacks share this shape: dfuncs is the function table, drawData is the caller's
	/// target, and st points to a draw_state_tData that tracks the pen.
	/// </summary>
	public delegate void draw_close_path_func_t (nint dfuncs, nint drawData, nint st, nint userData);
	/// <summary>
	/// Draws from the current point, which is read from the state rather than passed in, through
	/// two control points to (toX, toY).
	/// </summary>
	public delegate void draw_cubic_to_func_t (nint dfuncs, nint drawData, nint st, float control1X, float control1Y, float control2X, float control2Y, float toX, float toY, nint userData);
	public delegate void draw_line_to_func_t (nint dfuncs, nint drawData, nint st, float toX, float toY, nint userData);
	public delegate void draw_move_to_func_t (nint dfuncs, nint drawData, nint st, float toX, float toY, nint userData);
	/// <summary>
	/// A consumer that only handles cubics can raise this quadratic with c1 = p0 + 2/3(c − p0) and
	/// c2 = to + 2/3(c − to). For example, p0 (0,0), c (3,3) and to (6,0) give c1 (2,2) and c2
	/// (4,2).
	/// </summary>
	public delegate void draw_quadratic_to_func_t (nint dfuncs, nint drawData, nint st, float controlX, float controlY, float toX, float toY, nint userData);
	public partial struct draw_state_tData {

		/// <summary>
		/// PathStart records where the current subpath began and Current records the pen, so
		/// closing a path joins Current back to PathStart. The Reserved slots keep every later
		/// offset and the overall size fixed.
		/// </summary>
		public int PathOpen;
		public float PathStartX;
		public float PathStartY;
		public float CurrentX;
		public float CurrentY;
		public HarfBuzz.Internal.var_num_tData Reserved1;
		public HarfBuzz.Internal.var_num_tData Reserved2;
		public HarfBuzz.Internal.var_num_tData Reserved3;
		public HarfBuzz.Internal.var_num_tData Reserved4;
		public HarfBuzz.Internal.var_num_tData Reserved5;
		public HarfBuzz.Internal.var_num_tData Reserved6;
		public HarfBuzz.Internal.var_num_tData Reserved7;
	}
	public partial struct feature_tData {

		/// <summary>
		/// Tag is a four-character OpenType tag packed into a uint. Value 0 turns the feature off
		/// and 1 turns it on. Start and End bound the cluster range with End exclusive, so Start 2
		/// and End 5 cover clusters 2, 3 and 4.
		/// </summary>
		public uint Tag;
		public uint Value;
		public uint Start;
		public uint End;
	}
	/// <summary>
	/// Sends the glyph's outline through drawFuncs into drawData. The or_fail variant returns an
	/// int so the engine can tell whether anything was drawn.
	/// </summary>
	public delegate void font_draw_glyph_func_t (nint font, nint fontData, HarfBuzz.codepoint_t glyph, nint drawFuncs, nint drawData, nint userData);
	public delegate int font_draw_glyph_or_fail_func_t (nint font, nint fontData, HarfBuzz.codepoint_t glyph, nint drawFuncs, nint drawData, nint userData);
	public partial struct font_extents_tData {

		/// <summary>
		/// In a y-up system Descender is usually negative, so line height is Ascender − Descender +
		/// LineGap. For example, 800 − (−200) + 90 = 1090.
		/// </summary>
		public int Ascender;
		public int Descender;
		public int LineGap;
		public int Reserved9;
		public int Reserved8;
		public int Reserved7;
		public int Reserved6;
		public int Reserved5;
		public int Reserved4;
		public int Reserved3;
		public int Reserved2;
		public int Reserved1;
	}
	public delegate int font_get_font_extents_func_t (nint font, nint fontData, nint extents, nint userData);
	public delegate int font_get_glyph_advance_func_t (nint font, nint fontData, HarfBuzz.codepoint_t glyph, nint userData);
	/// <summary>
	/// This batch form reaches count glyph IDs from firstGlyph by glyphStride and writes advances
	/// from firstAdvance by advanceStride. A stride of 20, the size of glyph_info_tData, walks the
	/// Codepoint field of consecutive infos.
	/// </summary>
	public delegate void font_get_glyph_advances_func_t (nint font, nint fontData, uint count, ref HarfBuzz.codepoint_t firstGlyph, uint glyphStride, out HarfBuzz.position_t firstAdvance, uint advanceStride, nint userData);
	public delegate int font_get_glyph_contour_point_func_t (nint font, nint fontData, HarfBuzz.codepoint_t glyph, uint pointIndex, out HarfBuzz.position_t x, out HarfBuzz.position_t y, nint userData);
	public delegate int font_get_glyph_extents_func_t (nint font, nint fontData, HarfBuzz.codepoint_t glyph, nint extents, nint userData);
	/// <summary>
	/// SizeParamIndex 3 makes the len argument the element count of name.
	/// </summary>
	public delegate int font_get_glyph_from_name_func_t (nint font, nint fontData, [global::System.Runtime.InteropServices.MarshalAs (global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=3)] string[] name, int len, out HarfBuzz.codepoint_t glyph, nint userData);
	/// <summary>
	/// Maps a code point plus a variation selector to a glyph; a selector of zero asks for the
	/// nominal glyph.
	/// </summary>
	public delegate int font_get_glyph_func_t (nint font, nint fontData, HarfBuzz.codepoint_t unicode, HarfBuzz.codepoint_t variationSelector, out HarfBuzz.codepoint_t glyph, nint userData);
	public delegate int font_get_glyph_kerning_func_t (nint font, nint fontData, HarfBuzz.codepoint_t firstGlyph, HarfBuzz.codepoint_t secondGlyph, nint userData);
	/// <summary>
	/// SizeParamIndex 4 ties the length of name to the size argument.
	/// </summary>
	public delegate int font_get_glyph_name_func_t (nint font, nint fontData, HarfBuzz.codepoint_t glyph, [global::System.Runtime.InteropServices.MarshalAs (global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=4)] string[] name, out uint size, nint userData);
	public delegate int font_get_glyph_origin_func_t (nint font, nint fontData, HarfBuzz.codepoint_t glyph, out HarfBuzz.position_t x, out HarfBuzz.position_t y, nint userData);
	/// <summary>
	/// Works like the advances batch, with separate strides so X and Y can go to different arrays
	/// or to interleaved fields.
	/// </summary>
	public delegate int font_get_glyph_origins_func_t (nint font, nint fontData, uint count, ref HarfBuzz.codepoint_t firstGlyph, uint glyphStride, out HarfBuzz.position_t firstX, uint xStride, out HarfBuzz.position_t firstY, uint yStride, nint userData);
	public delegate void font_get_glyph_shape_func_t (nint font, nint fontData, HarfBuzz.codepoint_t glyph, nint drawFuncs, nint drawData, nint userData);
	public delegate int font_get_nominal_glyph_func_t (nint font, nint fontData, HarfBuzz.codepoint_t unicode, out HarfBuzz.codepoint_t glyph, nint userData);
	/// <summary>
	/// Returns how many code points were mapped before the first one the font lacks. A result
	/// smaller than count marks where mapping stopped.
	/// </summary>
	public delegate uint font_get_nominal_glyphs_func_t (nint font, nint fontData, uint count, ref HarfBuzz.codepoint_t firstUnicode, uint unicodeStride, out HarfBuzz.codepoint_t firstGlyph, uint glyphStride, nint userData);
	public delegate int font_get_variation_glyph_func_t (nint font, nint fontData, HarfBuzz.codepoint_t unicode, HarfBuzz.codepoint_t variationSelector, out HarfBuzz.codepoint_t glyph, nint userData);
	/// <summary>
	/// Paints through paintFuncs using the palette at paletteIndex. foreground colors the layers
	/// that ask for the text color.
	/// </summary>
	public delegate int font_paint_glyph_func_t (nint font, nint fontData, HarfBuzz.codepoint_t glyph, nint paintFuncs, nint paintData, uint paletteIndex, HarfBuzz.color_t foreground, nint userData);
	public delegate int font_paint_glyph_or_fail_func_t (nint font, nint fontData, HarfBuzz.codepoint_t glyph, nint paintFuncs, nint paintData, uint paletteIndex, HarfBuzz.color_t foreground, nint userData);
	public delegate uint get_table_tags_func_t (nint face, uint startOffset, out uint tableCount, out uint[] tableTags, nint userData);
	public partial struct glyph_extents_tData {

		/// <summary>
		/// The bearings place the top-left corner relative to the glyph origin, and Height is
		/// negative in a y-up system. For example, YBearing 700 with Height −710 puts the bottom
		/// edge at −10.
		/// </summary>
		public int XBearing;
		public int YBearing;
		public int Width;
		public int Height;
	}
	public partial struct glyph_info_tData {

		/// <summary>
		/// Codepoint holds a Unicode code point before shaping and a glyph index after. Cluster is
		/// the input index that produced the glyph, and glyphs formed from the same characters
		/// share it.
		/// </summary>
		public uint Codepoint;
		public uint Mask;
		public uint Cluster;
		public HarfBuzz.Internal.var_int_tData Var1;
		public HarfBuzz.Internal.var_int_tData Var2;
	}
	public partial struct glyph_position_tData {

		/// <summary>
		/// The advances move the pen after the glyph; the offsets shift the glyph away from the pen
		/// without moving it.
		/// </summary>
		public int XAdvance;
		public int YAdvance;
		public int XOffset;
		public int YOffset;
		public HarfBuzz.Internal.var_int_tData Var;
	}
	public partial struct ot_color_layer_tData {

		/// <summary>
		/// One layer of a layered color glyph: Glyph is drawn with palette entry ColorIndex.
		/// </summary>
		public uint Glyph;
		public uint ColorIndex;
	}
	public partial struct ot_math_glyph_part_tData {

		/// <summary>
		/// The connector lengths limit how far this part may overlap its neighbours when a math
		/// glyph is assembled from parts.
		/// </summary>
		public uint Glyph;
		public int StartConnectorLength;
		public int EndConnectorLength;
		public int FullAdvance;
		public HarfBuzz.ot_math_glyph_part_flags_t Flags;
	}
	public partial struct ot_math_glyph_variant_tData {

		public uint Glyph;
		public int Advance;
	}
	public partial struct ot_math_kern_entry_tData {

		public int MaxCorrectionHeight;
		public int KernValue;
	}
	public partial struct ot_name_entry_tData {

		public uint NameId;
		public HarfBuzz.Internal.var_int_tData Var;
		public HarfBuzz.Internal.language_tData Language;
	}
	public partial struct ot_var_axis_info_tData {

		/// <summary>
		/// Adds the axis index and flags to the fields of ot_var_axis_tData.
		/// </summary>
		public uint AxisIndex;
		public uint Tag;
		public uint NameId;
		public HarfBuzz.ot_var_axis_flags_t Flags;
		public float MinValue;
		public float DefaultValue;
		public float MaxValue;
		public uint Reserved;
	}
	public partial struct ot_var_axis_tData {

		public uint Tag;
		public uint NameId;
		public float MinValue;
		public float DefaultValue;
		public float MaxValue;
	}
	/// <summary>
	/// The paint callbacks act as a stack: every push of a clip, transform or group must be matched
	/// by its pop, and fills apply inside the current clip and transform.
	/// </summary>
	public delegate void paint_color_func_t (nint funcs, nint paintData, HarfBuzz.bool_t isForeground, HarfBuzz.color_t color, nint userData);
	public delegate int paint_color_glyph_func_t (nint funcs, nint paintData, HarfBuzz.codepoint_t glyph, nint font, nint userData);
	/// <summary>
	/// A nonzero result means color was set, which overrides that palette entry.
	/// </summary>
	public delegate int paint_custom_palette_color_func_t (nint funcs, nint paintData, uint colorIndex, out HarfBuzz.color_t color, nint userData);
	/// <summary>
	/// The format tag names the encoding of the image bytes, and extents points to a
	/// glyph_extents_tData that places the image.
	/// </summary>
	public delegate int paint_image_func_t (nint funcs, nint paintData, nint image, uint width, uint height, HarfBuzz.tag_t format, float slant, nint extents, nint userData);
	public delegate void paint_linear_gradient_func_t (nint funcs, nint paintData, nint colorLine, float x0, float y0, float x1, float y1, float x2, float y2, nint userData);
	public delegate void paint_pop_clip_func_t (nint funcs, nint paintData, nint userData);
	public delegate void paint_pop_group_func_t (nint funcs, nint paintData, HarfBuzz.paint_composite_mode_t mode, nint userData);
	public delegate void paint_pop_transform_func_t (nint funcs, nint paintData, nint userData);
	public delegate void paint_push_clip_glyph_func_t (nint funcs, nint paintData, HarfBuzz.codepoint_t glyph, nint font, nint userData);
	public delegate void paint_push_clip_rectangle_func_t (nint funcs, nint paintData, float xmin, float ymin, float xmax, float ymax, nint userData);
	public delegate void paint_push_group_func_t (nint funcs, nint paintData, nint userData);
	/// <summary>
	/// The six numbers map (x, y) to (xx·x + xy·y + dx, yx·x + yy·y + dy). For example, xx 2, yy 1
	/// and all others 0 send (3, 4) to (6, 4).
	/// </summary>
	public delegate void paint_push_transform_func_t (nint funcs, nint paintData, float xx, float yx, float xy, float yy, float dx, float dy, nint userData);
	public delegate void paint_radial_gradient_func_t (nint funcs, nint paintData, nint colorLine, float x0, float y0, float r0, float x1, float y1, float r1, nint userData);
	public delegate void paint_sweep_gradient_func_t (nint funcs, nint paintData, nint colorLine, float x0, float y0, float startAngle, float endAngle, nint userData);
	public delegate nint reference_table_func_t (nint face, HarfBuzz.tag_t tag, nint userData);
	public partial struct segment_properties_tData {

		public HarfBuzz.direction_t Direction;
		public HarfBuzz.script_t Script;
		public HarfBuzz.Internal.language_tData Language;
		public nint Reserved1;
		public nint Reserved2;
	}
	public delegate HarfBuzz.unicode_combining_class_t unicode_combining_class_func_t (nint ufuncs, HarfBuzz.codepoint_t unicode, nint userData);
	/// <summary>
	/// Returns nonzero and writes ab when a and b compose into one code point; for example, U+0041
	/// and U+0301 give U+00C1.
	/// </summary>
	public delegate int unicode_compose_func_t (nint ufuncs, HarfBuzz.codepoint_t a, HarfBuzz.codepoint_t b, out HarfBuzz.codepoint_t ab, nint userData);
	/// <summary>
	/// decomposed is the first slot of a caller buffer. The result is how many code points were
	/// written, and zero means u has no compatibility decomposition.
	/// </summary>
	public delegate uint unicode_decompose_compatibility_func_t (nint ufuncs, HarfBuzz.codepoint_t u, ref HarfBuzz.codepoint_t decomposed, nint userData);
	public delegate int unicode_decompose_func_t (nint ufuncs, HarfBuzz.codepoint_t ab, out HarfBuzz.codepoint_t a, out HarfBuzz.codepoint_t b, nint userData);
	public delegate uint unicode_eastasian_width_func_t (nint ufuncs, HarfBuzz.codepoint_t unicode, nint userData);
	public delegate HarfBuzz.unicode_general_category_t unicode_general_category_func_t (nint ufuncs, HarfBuzz.codepoint_t unicode, nint userData);
	public delegate uint unicode_mirroring_func_t (nint ufuncs, HarfBuzz.codepoint_t unicode, nint userData);
	public delegate HarfBuzz.script_t unicode_script_func_t (nint ufuncs, HarfBuzz.codepoint_t unicode, nint userData);
	public partial struct user_data_key_tData {

		/// <summary>
		/// Keys are told apart by address, so distinct static instances act as distinct keys
		/// whatever the sbyte holds.
		/// </summary>
		public sbyte Unused;
	}
	[StructLayout (LayoutKind.Explicit)] public partial struct var_int_tData {

		/// <summary>
		/// Every view starts at offset 0, so each field reinterprets the same 4 bytes. On a
		/// little-endian machine, U32 = 0x00020001 reads as U16[0] = 1 and U16[1] = 2.
		/// </summary>
		[FieldOffset (0)]
		public uint U32;
		[FieldOffset (0)]
		public int I32;
		[FieldOffset (0)]
		public U16InlineArray U16;
		[FieldOffset (0)]
		public I16InlineArray I16;
		[FieldOffset (0)]
		public U8InlineArray U8;
		[FieldOffset (0)]
		public I8InlineArray I8;

		[System.Runtime.CompilerServices.InlineArray (2)]
		public partial struct I16InlineArray {
			/// <summary>
			/// InlineArray(2) repeats this element twice, giving two shorts that fill the 4-byte
			/// slot exactly.
			/// </summary>
			public short I16;
		}

		[System.Runtime.CompilerServices.InlineArray (4)]
		public partial struct I8InlineArray {
			public sbyte I8;
		}

		[System.Runtime.CompilerServices.InlineArray (2)]
		public partial struct U16InlineArray {
			public ushort U16;
		}

		[System.Runtime.CompilerServices.InlineArray (4)]
		public partial struct U8InlineArray {
			public byte U8;
		}
	}
	[StructLayout (LayoutKind.Explicit)] public partial struct var_num_tData {

		/// <summary>
		/// Adds a float view of the same bits: writing F = 1.0f makes U32 read 0x3F800000, its IEEE
		/// 754 pattern.
		/// </summary>
		[FieldOffset (0)]
		public float F;
		[FieldOffset (0)]
		public uint U32;
		[FieldOffset (0)]
		public int I32;
		[FieldOffset (0)]
		public U16InlineArray U16;
		[FieldOffset (0)]
		public I16InlineArray I16;
		[FieldOffset (0)]
		public U8InlineArray U8;
		[FieldOffset (0)]
		public I8InlineArray I8;

		[System.Runtime.CompilerServices.InlineArray (2)]
		public partial struct I16InlineArray {
			public short I16;
		}

		[System.Runtime.CompilerServices.InlineArray (4)]
		public partial struct I8InlineArray {
			public sbyte I8;
		}

		[System.Runtime.CompilerServices.InlineArray (2)]
		public partial struct U16InlineArray {
			public ushort U16;
		}

		[System.Runtime.CompilerServices.InlineArray (4)]
		public partial struct U8InlineArray {
			public byte U8;
		}
	}
	public partial struct variation_tData {

		/// <summary>
		/// Value is a coordinate in the axis's user units, such as 700 on a weight axis.
		/// </summary>
		public uint Tag;
		public float Value;
	}
}
