/*
 * The enumerations the records and callbacks name, with the native library's values.
 */
namespace HarfBuzz
{
	/// <summary>
	/// Values start at 4 so that bit tests classify them: (d &amp; ~1) == 4 for ltr and rtl, == 6
	/// for ttb and btt, and (d &amp; ~2) == 5 picks out the backward pair, rtl and btt.
	/// </summary>
	public enum direction_t { invalid = 0, ltr = 4, rtl = 5, ttb = 6, btt = 7 }

	public enum paint_extend_t { pad = 0, repeat = 1, reflect = 2 }

	/// <summary>
	/// Unnumbered members count up from 0 in declaration order, so reordering them changes what the
	/// native side receives; multiply is 23.
	/// </summary>
	public enum paint_composite_mode_t { clear, src, dest, src_over, dest_over, src_in, dest_in, src_out, dest_out, src_atop, dest_atop, xor, plus, screen, overlay, darken, lighten, color_dodge, color_burn, hard_light, soft_light, difference, exclusion, multiply, hsl_hue, hsl_saturation, hsl_color, hsl_luminosity }

	[System.Flags]
	public enum ot_math_glyph_part_flags_t { extender = 1 }

	[System.Flags]
	public enum ot_var_axis_flags_t { hidden = 1 }

	/// <summary>
	/// These are also numbered by position: control is 0 and space_separator is 29.
	/// </summary>
	public enum unicode_general_category_t { control, format, unassigned, private_use, surrogate, lowercase_letter, modifier_letter, other_letter, titlecase_letter, uppercase_letter, spacing_mark, enclosing_mark, non_spacing_mark, decimal_number, letter_number, other_number, connect_punctuation, dash_punctuation, close_punctuation, final_punctuation, initial_punctuation, other_punctuation, open_punctuation, currency_symbol, modifier_symbol, math_symbol, other_symbol, line_separator, paragraph_separator, space_separator }

	/// <summary>
	/// The numbers are sparse, and a cast from any other byte still gives a value of this type,
	/// just an unnamed one.
	/// </summary>
	public enum unicode_combining_class_t { not_reordered = 0, overlay = 1, nukta = 7, kana_voicing = 8, virama = 9, attached_below_left = 200, attached_below = 202, attached_above = 214, attached_above_right = 216, below_left = 218, below = 220, below_right = 222, left = 224, right = 226, above_left = 228, above = 230, above_right = 232, double_below = 233, double_above = 234, iota_subscript = 240, invalid = 255 }

	/// <summary>Scripts are ISO 15924 tags packed big-endian into 32 bits.</summary>
	public enum script_t : uint { invalid = 0, common = 0x5A797979, inherited = 0x5A696E68, unknown = 0x5A7A7A7A, arabic = 0x41726162, cyrillic = 0x4379726C, greek = 0x4772656B, han = 0x48616E69, hebrew = 0x48656272, latin = 0x4C61746E }

	/// <summary>
	/// Other selector numbers can still be held by casting, since a C# enum accepts any value of
	/// its underlying type.
	/// </summary>
	public enum aat_layout_feature_selector_t { invalid = 0xFFFF }
}
