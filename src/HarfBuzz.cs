using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace HarfBuzz {
namespace Internal {
public class font_get_glyph_advance_func_tCallHandler {
	HarfBuzz.font_get_glyph_advance_func_t managedCallback;
	public font_get_glyph_advance_func_t NativeCallback;
	public font_get_glyph_advance_func_tCallHandler(HarfBuzz.font_get_glyph_advance_func_t managed)
	{
		managedCallback = managed;
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t glyph, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			return (Int32) managedCallback(font_conv, fontData, glyph);
		};
	}
}

/// <summary>This Delegate is an ABI 'Forever' scoped version of <see cref="HarfBuzz.font_get_glyph_advance_func_t" />.</summary>
public class font_get_glyph_advance_func_tForeverHandler {
	HarfBuzz.font_get_glyph_advance_func_t managedCallback;
	GCHandle gch;
	public font_get_glyph_advance_func_t NativeCallback;
	public font_get_glyph_advance_func_tForeverHandler(HarfBuzz.font_get_glyph_advance_func_t managed)
	{
		managedCallback = managed;
		gch = GCHandle.Alloc(this);
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t glyph, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			return (Int32) managedCallback(font_conv, fontData, glyph);
		};
	}
}

/// <summary>This Delegate is a version of <see cref="HarfBuzz.font_get_glyph_advance_func_t" /> that manages the lifetime of its closures itself.</summary>
public class font_get_glyph_advance_func_tNotifiedHandler {
	HarfBuzz.font_get_glyph_advance_func_t managedCallback;
	GCHandle gch;
	public font_get_glyph_advance_func_t NativeCallback;
	public GLib.Internal.DestroyNotify DestroyNotify;
	public font_get_glyph_advance_func_tNotifiedHandler(HarfBuzz.font_get_glyph_advance_func_t managed)
	{
		DestroyNotify = DestroyCallback;
		managedCallback = managed;
		if (managedCallback == null) {
			NativeCallback = null;
			this.DestroyNotify = null;
			return;
		}
		gch = GCHandle.Alloc(this);
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t glyph, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			return (Int32) managedCallback(font_conv, fontData, glyph);
		};
	}
	void DestroyCallback(IntPtr userData)
	{
		gch.Free();
	}
}

public class font_get_glyph_extents_func_tAsyncHandler {
	HarfBuzz.font_get_glyph_extents_func_t managedCallback;
	GCHandle gch;
	public font_get_glyph_extents_func_t NativeCallback;
	public font_get_glyph_extents_func_tAsyncHandler(HarfBuzz.font_get_glyph_extents_func_t managed)
	{
		managedCallback = managed;
		gch = GCHandle.Alloc(this);
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t glyph, IntPtr extentsNative, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			HarfBuzz.glyph_extents_t extents;
			bool_t __result = managedCallback(font_conv, fontData, glyph, out extents);
			extents.Handle.CopyTo(extentsNative);
			gch.Free();
			return (Int32) __result;
		};
	}
}

public class font_get_glyph_extents_func_tCallHandler {
	HarfBuzz.font_get_glyph_extents_func_t managedCallback;
	public font_get_glyph_extents_func_t NativeCallback;
	public font_get_glyph_extents_func_tCallHandler(HarfBuzz.font_get_glyph_extents_func_t managed)
	{
		managedCallback = managed;
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t glyph, IntPtr extentsNative, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			HarfBuzz.glyph_extents_t extents;
			bool_t __result = managedCallback(font_conv, fontData, glyph, out extents);
			extents.Handle.CopyTo(extentsNative);
			return (Int32) __result;
		};
	}
}

/// <summary>This Delegate is an ABI 'Forever' scoped version of <see cref="HarfBuzz.font_get_glyph_extents_func_t" />.</summary>
public class font_get_glyph_extents_func_tForeverHandler {
	HarfBuzz.font_get_glyph_extents_func_t managedCallback;
	GCHandle gch;
	public font_get_glyph_extents_func_t NativeCallback;
	public font_get_glyph_extents_func_tForeverHandler(HarfBuzz.font_get_glyph_extents_func_t managed)
	{
		managedCallback = managed;
		gch = GCHandle.Alloc(this);
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t glyph, IntPtr extentsNative, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			HarfBuzz.glyph_extents_t extents;
			bool_t __result = managedCallback(font_conv, fontData, glyph, out extents);
			extents.Handle.CopyTo(extentsNative);
			return (Int32) __result;
		};
	}
}

/// <summary>This Delegate is a version of <see cref="HarfBuzz.font_get_glyph_extents_func_t" /> that manages the lifetime of its closures itself.</summary>
public class font_get_glyph_extents_func_tNotifiedHandler {
	HarfBuzz.font_get_glyph_extents_func_t managedCallback;
	GCHandle gch;
	public font_get_glyph_extents_func_t NativeCallback;
	public GLib.Internal.DestroyNotify DestroyNotify;
	public font_get_glyph_extents_func_tNotifiedHandler(HarfBuzz.font_get_glyph_extents_func_t managed)
	{
		DestroyNotify = DestroyCallback;
		managedCallback = managed;
		if (managedCallback == null) {
			NativeCallback = null;
			this.DestroyNotify = null;
			return;
		}
		gch = GCHandle.Alloc(this);
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t glyph, IntPtr extentsNative, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			HarfBuzz.glyph_extents_t extents;
			bool_t __result = managedCallback(font_conv, fontData, glyph, out extents);
			extents.Handle.CopyTo(extentsNative);
			return (Int32) __result;
		};
	}
	void DestroyCallback(IntPtr userData)
	{
		gch.Free();
	}
}

public class font_get_glyph_kerning_func_tAsyncHandler {
	HarfBuzz.font_get_glyph_kerning_func_t managedCallback;
	GCHandle gch;
	public font_get_glyph_kerning_func_t NativeCallback;
	public font_get_glyph_kerning_func_tAsyncHandler(HarfBuzz.font_get_glyph_kerning_func_t managed)
	{
		managedCallback = managed;
		gch = GCHandle.Alloc(this);
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t firstGlyph, codepoint_t secondGlyph, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			position_t __result = managedCallback(font_conv, fontData, firstGlyph, secondGlyph);
			gch.Free();
			return (Int32) __result;
		};
	}
}

public class font_get_glyph_kerning_func_tCallHandler {
	HarfBuzz.font_get_glyph_kerning_func_t managedCallback;
	public font_get_glyph_kerning_func_t NativeCallback;
	public font_get_glyph_kerning_func_tCallHandler(HarfBuzz.font_get_glyph_kerning_func_t managed)
	{
		managedCallback = managed;
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t firstGlyph, codepoint_t secondGlyph, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			position_t __result = managedCallback(font_conv, fontData, firstGlyph, secondGlyph);
			return (Int32) __result;
		};
	}
}

/// <summary>This Delegate is an ABI 'Forever' scoped version of <see cref="HarfBuzz.font_get_glyph_kerning_func_t" />.</summary>
public class font_get_glyph_kerning_func_tForeverHandler {
	HarfBuzz.font_get_glyph_kerning_func_t managedCallback;
	GCHandle gch;
	public font_get_glyph_kerning_func_t NativeCallback;
	public font_get_glyph_kerning_func_tForeverHandler(HarfBuzz.font_get_glyph_kerning_func_t managed)
	{
		managedCallback = managed;
		gch = GCHandle.Alloc(this);
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t firstGlyph, codepoint_t secondGlyph, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			position_t __result = managedCallback(font_conv, fontData, firstGlyph, secondGlyph);
			return (Int32) __result;
		};
	}
}

/// <summary>This Delegate is a version of <see cref="HarfBuzz.font_get_glyph_kerning_func_t" /> that manages the lifetime of its closures itself.</summary>
public class font_get_glyph_kerning_func_tNotifiedHandler {
	HarfBuzz.font_get_glyph_kerning_func_t managedCallback;
	GCHandle gch;
	public font_get_glyph_kerning_func_t NativeCallback;
	public GLib.Internal.DestroyNotify DestroyNotify;
	public font_get_glyph_kerning_func_tNotifiedHandler(HarfBuzz.font_get_glyph_kerning_func_t managed)
	{
		DestroyNotify = DestroyCallback;
		managedCallback = managed;
		if (managedCallback == null) {
			NativeCallback = null;
			this.DestroyNotify = null;
			return;
		}
		gch = GCHandle.Alloc(this);
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t firstGlyph, codepoint_t secondGlyph, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			position_t __result = managedCallback(font_conv, fontData, firstGlyph, secondGlyph);
			return (Int32) __result;
		};
	}
	void DestroyCallback(IntPtr userData)
	{
		gch.Free();
	}
}

public class font_get_glyph_shape_func_tAsyncHandler {
	HarfBuzz.font_get_glyph_shape_func_t managedCallback;
	GCHandle gch;
	public font_get_glyph_shape_func_t NativeCallback;
	public font_get_glyph_shape_func_tAsyncHandler(HarfBuzz.font_get_glyph_shape_func_t managed)
	{
		managedCallback = managed;
		gch = GCHandle.Alloc(this);
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t glyph, IntPtr drawFuncs, IntPtr drawData, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			HarfBuzz.draw_funcs_t drawFuncs_conv = new HarfBuzz.draw_funcs_t(draw_funcs_tOwnedHandle.FromUnowned(drawFuncs));
			managedCallback(font_conv, fontData, glyph, drawFuncs_conv, drawData);
			gch.Free();
			return;
		};
	}
}

public class font_get_glyph_shape_func_tCallHandler {
	HarfBuzz.font_get_glyph_shape_func_t managedCallback;
	public font_get_glyph_shape_func_t NativeCallback;
	public font_get_glyph_shape_func_tCallHandler(HarfBuzz.font_get_glyph_shape_func_t managed)
	{
		managedCallback = managed;
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t glyph, IntPtr drawFuncs, IntPtr drawData, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			HarfBuzz.draw_funcs_t drawFuncs_conv = new HarfBuzz.draw_funcs_t(draw_funcs_tOwnedHandle.FromUnowned(drawFuncs));
			managedCallback(font_conv, fontData, glyph, drawFuncs_conv, drawData);
			return;
		};
	}
}

/// <summary>This Delegate is an ABI 'Forever' scoped version of <see cref="HarfBuzz.font_get_glyph_shape_func_t" />.</summary>
public class font_get_glyph_shape_func_tForeverHandler {
	HarfBuzz.font_get_glyph_shape_func_t managedCallback;
	GCHandle gch;
	public font_get_glyph_shape_func_t NativeCallback;
	public font_get_glyph_shape_func_tForeverHandler(HarfBuzz.font_get_glyph_shape_func_t managed)
	{
		managedCallback = managed;
		gch = GCHandle.Alloc(this);
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t glyph, IntPtr drawFuncs, IntPtr drawData, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			HarfBuzz.draw_funcs_t drawFuncs_conv = new HarfBuzz.draw_funcs_t(draw_funcs_tOwnedHandle.FromUnowned(drawFuncs));
			managedCallback(font_conv, fontData, glyph, drawFuncs_conv, drawData);
			return;
		};
	}
}

/// <summary>This Delegate is a version of <see cref="HarfBuzz.font_get_glyph_shape_func_t" /> that manages the lifetime of its closures itself.</summary>
public class font_get_glyph_shape_func_tNotifiedHandler {
	HarfBuzz.font_get_glyph_shape_func_t managedCallback;
	GCHandle gch;
	public font_get_glyph_shape_func_t NativeCallback;
	public GLib.Internal.DestroyNotify DestroyNotify;
	public font_get_glyph_shape_func_tNotifiedHandler(HarfBuzz.font_get_glyph_shape_func_t managed)
	{
		DestroyNotify = DestroyCallback;
		managedCallback = managed;
		if (managedCallback == null) {
			NativeCallback = null;
			this.DestroyNotify = null;
			return;
		}
		gch = GCHandle.Alloc(this);
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t glyph, IntPtr drawFuncs, IntPtr drawData, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			HarfBuzz.draw_funcs_t drawFuncs_conv = new HarfBuzz.draw_funcs_t(draw_funcs_tOwnedHandle.FromUnowned(drawFuncs));
			managedCallback(font_conv, fontData, glyph, drawFuncs_conv, drawData);
			return;
		};
	}
	void DestroyCallback(IntPtr userData)
	{
		gch.Free();
	}
}

public class font_paint_glyph_func_tAsyncHandler {
	HarfBuzz.font_paint_glyph_func_t managedCallback;
	GCHandle gch;
	public font_paint_glyph_func_t NativeCallback;
	public font_paint_glyph_func_tAsyncHandler(HarfBuzz.font_paint_glyph_func_t managed)
	{
		managedCallback = managed;
		gch = GCHandle.Alloc(this);
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t glyph, IntPtr paintFuncs, IntPtr paintData, UInt32 paletteIndex, color_t foreground, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			HarfBuzz.paint_funcs_t paintFuncs_conv = new HarfBuzz.paint_funcs_t(paint_funcs_tOwnedHandle.FromUnowned(paintFuncs));
			bool_t __result = managedCallback(font_conv, fontData, glyph, paintFuncs_conv, paintData, paletteIndex, foreground);
			gch.Free();
			return (Int32) __result;
		};
	}
}

public class font_paint_glyph_func_tCallHandler {
	HarfBuzz.font_paint_glyph_func_t managedCallback;
	public font_paint_glyph_func_t NativeCallback;
	public font_paint_glyph_func_tCallHandler(HarfBuzz.font_paint_glyph_func_t managed)
	{
		managedCallback = managed;
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t glyph, IntPtr paintFuncs, IntPtr paintData, UInt32 paletteIndex, color_t foreground, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			HarfBuzz.paint_funcs_t paintFuncs_conv = new HarfBuzz.paint_funcs_t(paint_funcs_tOwnedHandle.FromUnowned(paintFuncs));
			bool_t __result = managedCallback(font_conv, fontData, glyph, paintFuncs_conv, paintData, paletteIndex, foreground);
			return (Int32) __result;
		};
	}
}

/// <summary>This Delegate is an ABI 'Forever' scoped version of <see cref="HarfBuzz.font_paint_glyph_func_t" />.</summary>
public class font_paint_glyph_func_tForeverHandler {
	HarfBuzz.font_paint_glyph_func_t managedCallback;
	GCHandle gch;
	public font_paint_glyph_func_t NativeCallback;
	public font_paint_glyph_func_tForeverHandler(HarfBuzz.font_paint_glyph_func_t managed)
	{
		managedCallback = managed;
		gch = GCHandle.Alloc(this);
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t glyph, IntPtr paintFuncs, IntPtr paintData, UInt32 paletteIndex, color_t foreground, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			HarfBuzz.paint_funcs_t paintFuncs_conv = new HarfBuzz.paint_funcs_t(paint_funcs_tOwnedHandle.FromUnowned(paintFuncs));
			bool_t __result = managedCallback(font_conv, fontData, glyph, paintFuncs_conv, paintData, paletteIndex, foreground);
			return (Int32) __result;
		};
	}
}

/// <summary>This Delegate is a version of <see cref="HarfBuzz.font_paint_glyph_func_t" /> that manages the lifetime of its closures itself.</summary>
public class font_paint_glyph_func_tNotifiedHandler {
	HarfBuzz.font_paint_glyph_func_t managedCallback;
	GCHandle gch;
	public font_paint_glyph_func_t NativeCallback;
	public GLib.Internal.DestroyNotify DestroyNotify;
	public font_paint_glyph_func_tNotifiedHandler(HarfBuzz.font_paint_glyph_func_t managed)
	{
		DestroyNotify = DestroyCallback;
		managedCallback = managed;
		if (managedCallback == null) {
			NativeCallback = null;
			this.DestroyNotify = null;
			return;
		}
		gch = GCHandle.Alloc(this);
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t glyph, IntPtr paintFuncs, IntPtr paintData, UInt32 paletteIndex, color_t foreground, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			HarfBuzz.paint_funcs_t paintFuncs_conv = new HarfBuzz.paint_funcs_t(paint_funcs_tOwnedHandle.FromUnowned(paintFuncs));
			bool_t __result = managedCallback(font_conv, fontData, glyph, paintFuncs_conv, paintData, paletteIndex, foreground);
			return (Int32) __result;
		};
	}
	void DestroyCallback(IntPtr userData)
	{
		gch.Free();
	}
}

public class font_paint_glyph_or_fail_func_tAsyncHandler {
	HarfBuzz.font_paint_glyph_or_fail_func_t managedCallback;
	GCHandle gch;
	public font_paint_glyph_or_fail_func_t NativeCallback;
	public font_paint_glyph_or_fail_func_tAsyncHandler(HarfBuzz.font_paint_glyph_or_fail_func_t managed)
	{
		managedCallback = managed;
		gch = GCHandle.Alloc(this);
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t glyph, IntPtr paintFuncs, IntPtr paintData, UInt32 paletteIndex, color_t foreground, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			HarfBuzz.paint_funcs_t paintFuncs_conv = new HarfBuzz.paint_funcs_t(paint_funcs_tOwnedHandle.FromUnowned(paintFuncs));
			bool_t __result = managedCallback(font_conv, fontData, glyph, paintFuncs_conv, paintData, paletteIndex, foreground);
			gch.Free();
			return (Int32) __result;
		};
	}
}

public class font_paint_glyph_or_fail_func_tCallHandler {
	HarfBuzz.font_paint_glyph_or_fail_func_t managedCallback;
	public font_paint_glyph_or_fail_func_t NativeCallback;
	public font_paint_glyph_or_fail_func_tCallHandler(HarfBuzz.font_paint_glyph_or_fail_func_t managed)
	{
		managedCallback = managed;
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t glyph, IntPtr paintFuncs, IntPtr paintData, UInt32 paletteIndex, color_t foreground, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			HarfBuzz.paint_funcs_t paintFuncs_conv = new HarfBuzz.paint_funcs_t(paint_funcs_tOwnedHandle.FromUnowned(paintFuncs));
			bool_t __result = managedCallback(font_conv, fontData, glyph, paintFuncs_conv, paintData, paletteIndex, foreground);
			return (Int32) __result;
		};
	}
}

/// <summary>This Delegate is an ABI 'Forever' scoped version of <see cref="HarfBuzz.font_paint_glyph_or_fail_func_t" />.</summary>
public class font_paint_glyph_or_fail_func_tForeverHandler {
	HarfBuzz.font_paint_glyph_or_fail_func_t managedCallback;
	GCHandle gch;
	public font_paint_glyph_or_fail_func_t NativeCallback;
	public font_paint_glyph_or_fail_func_tForeverHandler(HarfBuzz.font_paint_glyph_or_fail_func_t managed)
	{
		managedCallback = managed;
		gch = GCHandle.Alloc(this);
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t glyph, IntPtr paintFuncs, IntPtr paintData, UInt32 paletteIndex, color_t foreground, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			HarfBuzz.paint_funcs_t paintFuncs_conv = new HarfBuzz.paint_funcs_t(paint_funcs_tOwnedHandle.FromUnowned(paintFuncs));
			bool_t __result = managedCallback(font_conv, fontData, glyph, paintFuncs_conv, paintData, paletteIndex, foreground);
			return (Int32) __result;
		};
	}
}

/// <summary>This Delegate is a version of <see cref="HarfBuzz.font_paint_glyph_or_fail_func_t" /> that manages the lifetime of its closures itself.</summary>
public class font_paint_glyph_or_fail_func_tNotifiedHandler {
	HarfBuzz.font_paint_glyph_or_fail_func_t managedCallback;
	GCHandle gch;
	public font_paint_glyph_or_fail_func_t NativeCallback;
	public GLib.Internal.DestroyNotify DestroyNotify;
	public font_paint_glyph_or_fail_func_tNotifiedHandler(HarfBuzz.font_paint_glyph_or_fail_func_t managed)
	{
		DestroyNotify = DestroyCallback;
		managedCallback = managed;
		if (managedCallback == null) {
			NativeCallback = null;
			this.DestroyNotify = null;
			return;
		}
		gch = GCHandle.Alloc(this);
		NativeCallback = (IntPtr font, IntPtr fontData, codepoint_t glyph, IntPtr paintFuncs, IntPtr paintData, UInt32 paletteIndex, color_t foreground, IntPtr userData) => {
			HarfBuzz.font_t font_conv = new HarfBuzz.font_t(font_tOwnedHandle.FromUnowned(font));
			HarfBuzz.paint_funcs_t paintFuncs_conv = new HarfBuzz.paint_funcs_t(paint_funcs_tOwnedHandle.FromUnowned(paintFuncs));
			bool_t __result = managedCallback(font_conv, fontData, glyph, paintFuncs_conv, paintData, paletteIndex, foreground);
			return (Int32) __result;
		};
	}
	void DestroyCallback(IntPtr userData)
	{
		gch.Free();
	}
}

public class font_t {
	
	[DllImport("HarfBuzz", EntryPoint = "hb_gobject_font_get_type")]
	public static extern UIntPtr GetGType();
	

	public font_t() {}
}

public abstract class font_tHandle : System.Runtime.InteropServices.SafeHandle, System.IEquatable<font_tHandle> {
	public sealed override bool IsInvalid { get { return this.handle == IntPtr.Zero; } }
	
	protected font_tHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
	
	/// <summary>Return an owned copy of the native struct.</summary>
	public font_tOwnedHandle OwnedCopy ()
	{
		return new font_tOwnedHandle(GObject.Internal.Functions.BoxedCopy((GObject.Type) font_t.GetGType(), this.handle));
	}
	
	///<summary>Return an unowned copy of the native struct</summary>
	public font_tUnownedHandle UnownedCopy ()
	{
		return new font_tUnownedHandle(GObject.Internal.Functions.BoxedCopy((GObject.Type) font_t.GetGType(), this.handle));
	}
	
	public bool Equals(font_tHandle other)
	{
		if (other == null)
			return false;
		
		if (System.Object.ReferenceEquals(this, other))
			return true;
		
		return System.Object.Equals (this.handle, other.handle);
	}
	
	public override bool Equals(object obj)
	{
		if (System.Object.ReferenceEquals(this, obj))
			return true;
		
		font_tHandle h = obj as font_tHandle;
		return h != null ? Equals(h) : false;
	}
	
	public override int GetHashCode()
	{
		return this.handle.GetHashCode ();
	}
}

public class font_tUnownedHandle : font_tHandle {
	
	static font_tUnownedHandle nullHandle;
	
	public static font_tUnownedHandle NullHandle {
		get {
			return nullHandle ?? (nullHandle = new font_tUnownedHandle ());
		}
	}

	internal font_tUnownedHandle() : base(false) { }
	
	public font_tUnownedHandle(System.IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}
	
	protected override bool ReleaseHandle()
	{
		throw new System.Exception("UnownedHandle must not be freed");
	}
}

public class font_tOwnedHandle : font_tHandle {
	internal font_tOwnedHandle() : base(true) { }
	
	public font_tOwnedHandle(System.IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}
	
	
	public static font_tOwnedHandle FromUnowned (System.IntPtr ptr)
	{
		return new font_tOwnedHandle(GObject.Internal.Functions.BoxedCopy ((GObject.Type) font_t.GetGType (), ptr));
	}

	internal void SetMemoryPressure ()
	{
	}
	
	protected override bool ReleaseHandle()
	{
		GObject.Internal.Functions.BoxedFree((GObject.Type) font_t.GetGType(), this.handle);
		return true;
	}
}

public class glyph_extents_t {
	
	
	
	
	
	
	
	

	public glyph_extents_t() {}
}

public abstract class glyph_extents_tHandle : System.Runtime.InteropServices.SafeHandle {
	public sealed override bool IsInvalid { get { return this.handle == IntPtr.Zero; } }

	protected glyph_extents_tHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
	
	public int GetXBearing()
	{
		if (this.IsClosed || this.IsInvalid) {
			throw new System.InvalidOperationException("Handle is closed or invalid");
		}
		
		glyph_extents_tData self = System.Runtime.InteropServices.Marshal.PtrToStructure <glyph_extents_tData> (this.handle);
		return self.XBearing;
	}
	
	public void SetXBearing(int value)
	{
		if (this.IsClosed || this.IsInvalid) {
			throw new System.InvalidOperationException("Handle is closed or invalid");
		}
		
		glyph_extents_tData self = System.Runtime.InteropServices.Marshal.PtrToStructure <glyph_extents_tData> (this.handle);
		self.XBearing = value;
		System.Runtime.InteropServices.Marshal.StructureToPtr (self, this.handle, false);
	}
	
	public int GetYBearing()
	{
		if (this.IsClosed || this.IsInvalid) {
			throw new System.InvalidOperationException("Handle is closed or invalid");
		}
		
		glyph_extents_tData self = System.Runtime.InteropServices.Marshal.PtrToStructure <glyph_extents_tData> (this.handle);
		return self.YBearing;
	}
	
	public void SetYBearing(int value)
	{
		if (this.IsClosed || this.IsInvalid) {
			throw new System.InvalidOperationException("Handle is closed or invalid");
		}
		
		glyph_extents_tData self = System.Runtime.InteropServices.Marshal.PtrToStructure <glyph_extents_tData> (this.handle);
		self.YBearing = value;
		System.Runtime.InteropServices.Marshal.StructureToPtr (self, this.handle, false);
	}
	
	public int GetWidth()
	{
		if (this.IsClosed || this.IsInvalid) {
			throw new System.InvalidOperationException("Handle is closed or invalid");
		}
		
		glyph_extents_tData self = System.Runtime.InteropServices.Marshal.PtrToStructure <glyph_extents_tData> (this.handle);
		return self.Width;
	}
	
	public void SetWidth(int value)
	{
		if (this.IsClosed || this.IsInvalid) {
			throw new System.InvalidOperationException("Handle is closed or invalid");
		}
		
		glyph_extents_tData self = System.Runtime.InteropServices.Marshal.PtrToStructure <glyph_extents_tData> (this.handle);
		self.Width = value;
		System.Runtime.InteropServices.Marshal.StructureToPtr (self, this.handle, false);
	}
	
	public int GetHeight()
	{
		if (this.IsClosed || this.IsInvalid) {
			throw new System.InvalidOperationException("Handle is closed or invalid");
		}
		
		glyph_extents_tData self = System.Runtime.InteropServices.Marshal.PtrToStructure <glyph_extents_tData> (this.handle);
		return self.Height;
	}
	
	public void SetHeight(int value)
	{
		if (this.IsClosed || this.IsInvalid) {
			throw new System.InvalidOperationException("Handle is closed or invalid");
		}
		
		glyph_extents_tData self = System.Runtime.InteropServices.Marshal.PtrToStructure <glyph_extents_tData> (this.handle);
		self.Height = value;
		System.Runtime.InteropServices.Marshal.StructureToPtr (self, this.handle, false);
	}
	
	public bool Equals(glyph_extents_tHandle other)
	{
		if (other == null)
			return false;
		
		if (System.Object.ReferenceEquals(this, other))
			return true;
		
		return System.Object.Equals (this.handle, other.handle);
	}
	
	public override bool Equals(object obj)
	{
		if (System.Object.ReferenceEquals(this, obj))
			return true;
		
		glyph_extents_tHandle h = obj as glyph_extents_tHandle;
		return h != null ? Equals(h) : false;
	}
	
	public override int GetHashCode()
	{
		return this.handle.GetHashCode ();
	}
}

public class glyph_extents_tUnownedHandle : glyph_extents_tHandle {
	
	static glyph_extents_tUnownedHandle nullHandle;
	
	public static glyph_extents_tUnownedHandle NullHandle {
		get {
			return nullHandle ?? (nullHandle = new glyph_extents_tUnownedHandle ());
		}
	}

	internal glyph_extents_tUnownedHandle() : base(false) { }
	
	public glyph_extents_tUnownedHandle(System.IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}
	
	public glyph_extents_tOwnedHandle Copy ()
	{
		int classSize = Marshal.SizeOf <glyph_extents_tData> ();
		return new glyph_extents_tOwnedHandle(GLib.Functions.Memdup2(this.handle, (UIntPtr)classSize));
	}
	
	protected override bool ReleaseHandle()
	{
		throw new System.Exception("UnownedHandle must not be freed");
	}
}
} // Internal
} // HarfBuzz
