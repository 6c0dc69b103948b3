/*
 * The managed forms of the native callbacks, as the handler classes in HarfBuzz.Internal call them.
 */
using System;

namespace HarfBuzz
{
	public delegate bool_t buffer_message_func_t (buffer_t buffer, font_t font, string message);
	public delegate paint_extend_t color_line_get_extend_func_t (color_line_t colorLine, IntPtr colorLineData);
	/// <summary>
	/// The current point before the segment is held in st, so only the two control points and the
	/// end point are passed.
	/// </summary>
	public delegate void draw_cubic_to_func_t (draw_funcs_t dfuncs, IntPtr drawData, draw_state_t st, float control1X, float control1Y, float control2X, float control2Y, float toX, float toY);
	public delegate void draw_line_to_func_t (draw_funcs_t dfuncs, IntPtr drawData, draw_state_t st, float toX, float toY);
	public delegate void draw_move_to_func_t (draw_funcs_t dfuncs, IntPtr drawData, draw_state_t st, float toX, float toY);
	public delegate void draw_quadratic_to_func_t (draw_funcs_t dfuncs, IntPtr drawData, draw_state_t st, float controlX, float controlY, float toX, float toY);
	/// <summary>
	/// The callee must assign extents; the extents handles' CopyTo methods write such a record into
	/// native memory.
	/// </summary>
	public delegate bool_t font_get_font_extents_func_t (font_t font, IntPtr fontData, out font_extents_t extents);
	/// <summary>
	/// Program.cs builds one of these from a lambda and passes its native form to
	/// hb_font_funcs_set_glyph_h_advance_func.
	/// </summary>
	public delegate position_t font_get_glyph_advance_func_t (font_t font, IntPtr fontData, codepoint_t glyph);
	public delegate bool_t font_get_glyph_extents_func_t (font_t font, IntPtr fontData, codepoint_t glyph, out glyph_extents_t extents);
	public delegate position_t font_get_glyph_kerning_func_t (font_t font, IntPtr fontData, codepoint_t firstGlyph, codepoint_t secondGlyph);
	public delegate void font_get_glyph_shape_func_t (font_t font, IntPtr fontData, codepoint_t glyph, draw_funcs_t drawFuncs, IntPtr drawData);
	/// <summary>
	/// This delegate and the next share a signature but are distinct types, so one cannot stand in
	/// for the other without wrapping.
	/// </summary>
	public delegate bool_t font_paint_glyph_func_t (font_t font, IntPtr fontData, codepoint_t glyph, paint_funcs_t paintFuncs, IntPtr paintData, uint paletteIndex, color_t foreground);
	public delegate bool_t font_paint_glyph_or_fail_func_t (font_t font, IntPtr fontData, codepoint_t glyph, paint_funcs_t paintFuncs, IntPtr paintData, uint paletteIndex, color_t foreground);
	/// <summary>
	/// Closes the group opened by the matching push-group call and composites it onto what lies
	/// below, using mode.
	/// </summary>
	public delegate void paint_pop_group_func_t (paint_funcs_t funcs, IntPtr paintData, paint_composite_mode_t mode);
	public delegate void paint_pop_transform_func_t (paint_funcs_t funcs, IntPtr paintData);
	public delegate void paint_push_clip_glyph_func_t (paint_funcs_t funcs, IntPtr paintData, codepoint_t glyph, font_t font);
	public delegate void paint_push_clip_rectangle_func_t (paint_funcs_t funcs, IntPtr paintData, float xmin, float ymin, float xmax, float ymax);
	public delegate void paint_push_group_func_t (paint_funcs_t funcs, IntPtr paintData);
	/// <summary>
	/// The six numbers form an affine matrix: a point (x, y) maps to (xx·x + xy·y + dx, yx·x + yy·y
	/// + dy), and the matching pop restores the previous transform.
	/// </summary>
	public delegate void paint_push_transform_func_t (paint_funcs_t funcs, IntPtr paintData, float xx, float yx, float xy, float yy, float dx, float dy);
	/// <summary>
	/// The gradient runs between the circle at (x0, y0) with radius r0 and the circle at (x1, y1)
	/// with radius r1.
	/// </summary>
	public delegate void paint_radial_gradient_func_t (paint_funcs_t funcs, IntPtr paintData, color_line_t colorLine, float x0, float y0, float r0, float x1, float y1, float r1);
	public delegate void paint_sweep_gradient_func_t (paint_funcs_t funcs, IntPtr paintData, color_line_t colorLine, float x0, float y0, float startAngle, float endAngle);
	public delegate codepoint_t unicode_mirroring_func_t (unicode_funcs_t ufuncs, codepoint_t unicode);
	public delegate script_t unicode_script_func_t (unicode_funcs_t ufuncs, codepoint_t unicode);
}
