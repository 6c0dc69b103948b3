// The library's example: wraps a font file's blob, face and font, reads values through the
// records and hands a managed advance callback to the native library.
using System.Runtime.InteropServices;
using HarfBuzz;
using HarfBuzz.Internal;
using blob_t = HarfBuzz.blob_t;
using face_t = HarfBuzz.face_t;
using font_t = HarfBuzz.font_t;
using feature_t = HarfBuzz.feature_t;
using variation_t = HarfBuzz.variation_t;
using language_t = HarfBuzz.language_t;
using glyph_extents_t = HarfBuzz.glyph_extents_t;
using font_funcs_t = HarfBuzz.font_funcs_t;

// Must run before any record import bound to the "HarfBuzz" library name is used, including the
// type lookup that each owned face, font or funcs handle makes when it is released.
Module.Initialize();

var path = args.Length > 0 ? args[0] : "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";

var kern = new feature_t();
// The native parser writes into the record's memory in place; -1 marks the string as
// NUL-terminated, and the success flag it returns is ignored. For "-kern" the parse gives value 0,
// start 0 and end uint.MaxValue, which covers the whole text.
Native.hb_feature_from_string("-kern", -1, kern.Handle);
kern.String(out var featureText);
Console.WriteLine($"feature: {featureText[0]} (value {kern.Value}, start {kern.Start}, end {kern.End})");

var weight = new variation_t();
// Parsed the same way; for "wght=700" the value read back is 700.
Native.hb_variation_from_string("wght=700", -1, weight.Handle);
string[] variationText = [];
weight.String(ref variationText);
Console.WriteLine($"variation: {variationText[0]} (value {weight.Value})");

Console.WriteLine($"default language: {new language_t().String()}");

// Each owned handle adopts the pointer its creator returns, and the using declarations release
// them in reverse order: sub, funcs, font, face, blob. An unreadable file gives an empty blob
// rather than null, so the calls below still run.
using var blob = new blob_t(new blob_tOwnedHandle(Native.hb_blob_create_from_file(path)));
using var face = new face_t(new face_tOwnedHandle(Native.hb_face_create(blob.Handle, 0)));
using var font = new font_t(new font_tOwnedHandle(Native.hb_font_create(face.Handle)));
Console.WriteLine($"{path}: {Native.hb_face_get_glyph_count(face.Handle)} glyphs, {Native.hb_face_get_upem(face.Handle)} units per em");

Native.hb_font_get_nominal_glyph(font.Handle, 'A', out var glyph);
var extents = new glyph_extents_t();
// Writes the glyph's box into the zeroed record, in the font's scale.
Native.hb_font_get_glyph_extents(font.Handle, glyph, extents.Handle);
Console.WriteLine($"glyph {glyph} ('A'): width {extents.Handle.GetWidth()}, height {extents.Handle.GetHeight()}, x bearing {extents.Handle.GetXBearing()}");
Console.WriteLine($"native advance of glyph {glyph}: {Native.hb_font_get_glyph_h_advance(font.Handle, glyph)}");

// A sub-font whose advance function is managed code: native code calls back into C#.
using var funcs = new font_funcs_t(new font_funcs_tOwnedHandle(Native.hb_font_funcs_create()));
// Ignores the font and its data and returns 1000 plus the glyph id, so glyph 36 gives 1036.
var advance = new font_get_glyph_advance_func_tNotifiedHandler((f, data, g) => 1000 + (int) (uint) g);
// The funcs keep the native callback until they call DestroyNotify, which happens when the funcs
// are freed or this entry is replaced; no user data is passed.
Native.hb_font_funcs_set_glyph_h_advance_func(funcs.Handle, advance.NativeCallback, IntPtr.Zero, advance.DestroyNotify);
using var sub = new font_t(new font_tOwnedHandle(Native.hb_font_create_sub_font(font.Handle)));
// A new sub-font forwards its queries to its parent. Once its funcs are replaced, the horizontal
// advance comes from the lambda, while entries left unset in funcs still forward to the parent.
Native.hb_font_set_funcs(sub.Handle, funcs.Handle, IntPtr.Zero, IntPtr.Zero);
Console.WriteLine($"managed advance of glyph {glyph}: {Native.hb_font_get_glyph_h_advance(sub.Handle, glyph)}");

/// <summary>
/// These imports name the Linux library directly, so the resolver, which answers only for
/// "HarfBuzz", leaves them to default probing.
/// </summary>
static class Native
{
    const string Lib = "libharfbuzz.so.0";
    [DllImport(Lib)] public static extern int hb_feature_from_string(string str, int len, feature_tHandle feature);
    [DllImport(Lib)] public static extern int hb_variation_from_string(string str, int len, variation_tHandle variation);
    [DllImport(Lib)] public static extern IntPtr hb_blob_create_from_file(string path);
    [DllImport(Lib)] public static extern IntPtr hb_face_create(blob_tHandle blob, uint index);
    [DllImport(Lib)] public static extern uint hb_face_get_glyph_count(face_tHandle face);
    [DllImport(Lib)] public static extern uint hb_face_get_upem(face_tHandle face);
    [DllImport(Lib)] public static extern IntPtr hb_font_create(face_tHandle face);
    [DllImport(Lib)] public static extern IntPtr hb_font_create_sub_font(font_tHandle parent);
    [DllImport(Lib)] public static extern int hb_font_get_nominal_glyph(font_tHandle font, uint unicode, out uint glyph);
    [DllImport(Lib)] public static extern int hb_font_get_glyph_extents(font_tHandle font, uint glyph, glyph_extents_tHandle extents);
    [DllImport(Lib)] public static extern int hb_font_get_glyph_h_advance(font_tHandle font, uint glyph);
    [DllImport(Lib)] public static extern IntPtr hb_font_funcs_create();
    [DllImport(Lib)] public static extern void hb_font_funcs_set_glyph_h_advance_func(font_funcs_tHandle ffuncs, HarfBuzz.Internal.font_get_glyph_advance_func_t func, IntPtr userData, GLib.Internal.DestroyNotify? destroy);
    [DllImport(Lib)] public static extern void hb_font_set_funcs(font_tHandle font, font_funcs_tHandle klass, IntPtr fontData, IntPtr destroy);
}
