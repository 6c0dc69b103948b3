/*
 * Tests the HarfBuzz binding against the native libharfbuzz and a TrueType font on disk. A module
 * initializer installs a custom DLL import resolver that records each request and then initializes
 * the module. Native declares raw entry points that take the binding's handle objects, so tests
 * can build native objects and drive callbacks without the binding's own wrappers. The tests check
 * several things: record wrappers read and write native memory, unowned pointers are copied or
 * referenced by kind, managed handlers answer calls from native code, and record arrays round-trip
 * through native blocks. Parallel runs are disabled, so tests touch the shared module state and
 * Resolved list one at a time.
 */
using System.Runtime.CompilerServices;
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
using glyph_info_t = HarfBuzz.glyph_info_t;
using font_funcs_t = HarfBuzz.font_funcs_t;
using segment_properties_t = HarfBuzz.segment_properties_t;
using buffer_t = HarfBuzz.buffer_t;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Setup
{
    /// <summary>
    /// Library names passed to the custom resolver, in request order. It is locked on every access
    /// because a native load can be triggered from any thread.
    /// </summary>
    public static readonly List<string> Resolved = new();

    // Runs before any test: the custom resolver is stored ahead of Initialize, so it must win.
    [ModuleInitializer]
    public static void Init()
    {
        // The resolver only records the name and then defers to ImportResolver.Resolve, so
        // resolution itself behaves as it would without the test hook.
        Module.SetCustomDllImportResolver((name, assembly, path) => {
            lock (Resolved) Resolved.Add(name);
            return ImportResolver.Resolve(name, assembly, path);
        });
        Module.Initialize();
    }
}

/// <summary>
/// Raw P/Invoke declarations used to create native objects and drive callbacks directly. HarfBuzz
/// booleans come back as int, and the tests expect 1 for success. Unicode funcs travel as plain
/// IntPtr and are destroyed by hand with hb_unicode_funcs_destroy.
/// </summary>
static class Native
{
    const string Lib = "libharfbuzz.so.0";
    [DllImport(Lib)] public static extern int hb_feature_from_string(string str, int len, feature_tHandle feature);
    [DllImport(Lib)] public static extern int hb_variation_from_string(string str, int len, variation_tHandle variation);
    [DllImport(Lib)] public static extern IntPtr hb_blob_create_from_file(string path);
    [DllImport(Lib)] public static extern IntPtr hb_face_create(blob_tHandle blob, uint index);
    [DllImport(Lib)] public static extern uint hb_face_get_upem(IntPtr face);
    [DllImport(Lib)] public static extern IntPtr hb_font_create(face_tHandle face);
    [DllImport(Lib)] public static extern IntPtr hb_font_create_sub_font(font_tHandle parent);
    [DllImport(Lib)] public static extern int hb_font_get_nominal_glyph(font_tHandle font, uint unicode, out uint glyph);
    [DllImport(Lib)] public static extern int hb_font_get_glyph_extents(font_tHandle font, uint glyph, glyph_extents_tHandle extents);
    [DllImport(Lib)] public static extern int hb_font_get_glyph_h_advance(font_tHandle font, uint glyph);
    [DllImport(Lib)] public static extern IntPtr hb_font_funcs_create();
    [DllImport(Lib)] public static extern void hb_font_funcs_set_glyph_h_advance_func(font_funcs_tHandle ffuncs, HarfBuzz.Internal.font_get_glyph_advance_func_t func, IntPtr userData, GLib.Internal.DestroyNotify? destroy);
    [DllImport(Lib)] public static extern void hb_font_funcs_set_glyph_extents_func(font_funcs_tHandle ffuncs, HarfBuzz.Internal.font_get_glyph_extents_func_t func, IntPtr userData, GLib.Internal.DestroyNotify? destroy);
    /// <summary>
    /// fontData and destroy are plain pointers here; the one caller passes zero for both, so no
    /// font data is attached.
    /// </summary>
    [DllImport(Lib)] public static extern void hb_font_set_funcs(font_tHandle font, font_funcs_tHandle klass, IntPtr fontData, IntPtr destroy);
    [DllImport(Lib)] public static extern IntPtr hb_buffer_create();
    [DllImport(Lib)] public static extern void hb_buffer_add_utf8(buffer_tHandle buffer, string text, int length, uint offset, int itemLength);
    [DllImport(Lib)] public static extern void hb_buffer_guess_segment_properties(buffer_tHandle buffer);
    [DllImport(Lib)] public static extern void hb_buffer_set_message_func(buffer_tHandle buffer, HarfBuzz.Internal.buffer_message_func_t func, IntPtr userData, GLib.Internal.DestroyNotify? destroy);
    [DllImport(Lib)] public static extern void hb_shape(font_tHandle font, buffer_tHandle buffer, IntPtr features, uint count);
    [DllImport(Lib)] public static extern IntPtr hb_unicode_funcs_create(IntPtr parent);
    [DllImport(Lib)] public static extern void hb_unicode_funcs_destroy(IntPtr ufuncs);
    [DllImport(Lib)] public static extern void hb_unicode_funcs_set_mirroring_func(IntPtr ufuncs, HarfBuzz.Internal.unicode_mirroring_func_t func, IntPtr userData, GLib.Internal.DestroyNotify? destroy);
    [DllImport(Lib)] public static extern void hb_unicode_funcs_set_script_func(IntPtr ufuncs, HarfBuzz.Internal.unicode_script_func_t func, IntPtr userData, GLib.Internal.DestroyNotify? destroy);
    [DllImport(Lib)] public static extern uint hb_unicode_mirroring(IntPtr ufuncs, uint unicode);
    [DllImport(Lib)] public static extern script_t hb_unicode_script(IntPtr ufuncs, uint unicode);
}

public class Fixture
{
    /// <summary>
    /// A fixed system path, so tests that open a font need this file installed.
    /// UnownedRefCountedRecordsAreReferenced relies on its face reporting 2048 units per em.
    /// </summary>
    public const string FontPath = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";

    /// <summary>
    /// hb_face_create takes its own reference to the blob, so disposing the blob when this method
    /// returns still leaves the face usable. The caller receives the face and the font as owned
    /// wrappers.
    /// </summary>
    public static font_t OpenFont(out face_t face)
    {
        using var blob = new blob_t(new blob_tOwnedHandle(Native.hb_blob_create_from_file(FontPath)));
        face = new face_t(new face_tOwnedHandle(Native.hb_face_create(blob.Handle, 0)));
        return new font_t(new font_tOwnedHandle(Native.hb_font_create(face.Handle)));
    }
}

public class ModuleTests
{
    [Fact]
    public void CustomResolverSetFirstWinsAndLaterOnesAreRefused()
    {
        // GetGType forces the binding's native library to load, which has to pass through the
        // resolver, so "HarfBuzz" must appear in Resolved. Once a resolver is in place, a second
        // registration throws.
        Assert.NotEqual(0u, (nuint) feature_t.GetGType());
        lock (Setup.Resolved) Assert.Contains("HarfBuzz", Setup.Resolved);
        Assert.Throws<Exception>(() => Module.SetCustomDllImportResolver((n, a, p) => IntPtr.Zero));
    }

    [Fact]
    public void ResolverLeavesOtherLibrariesToTheRuntime()
    {
        // Returning IntPtr.Zero for a name that is not the binding's own library hands the load
        // back to the runtime's default probing.
        Assert.Equal(IntPtr.Zero, ImportResolver.Resolve("other", typeof(Module).Assembly, null));
    }
}

public class RecordTests
{
    [Fact]
    public void FeatureFieldsAndTextComeFromTheNativeRecord()
    {
        var feature = new feature_t();
        // "-kern" parses to the kern tag with value 0. Start and End written through the wrapper
        // are then visible to native formatting, which is why the text reads back as "-kern[2:5]".
        Assert.Equal(1, Native.hb_feature_from_string("-kern", -1, feature.Handle));
        Assert.Equal(0u, feature.Value);
        feature.Start = 2;
        feature.End = 5;
        feature.String(out var text);
        Assert.Equal(new[] { "-kern[2:5]" }, text);
    }

    [Fact]
    public void VariationTextComesFromTheNativeRecord()
    {
        var variation = new variation_t();
        // The tag is built from the four ASCII bytes of "wght": w=0x77, g=0x67, h=0x68, t=0x74,
        // giving 0x77676874. The value 700 reads back as a float.
        Native.hb_variation_from_string("wght=700", -1, variation.Handle);
        Assert.Equal(700f, variation.Value);
        Assert.Equal(new tag_t(0x77676874), (tag_t) variation.Handle.GetTag());
        string[] text = [];
        variation.String(ref text);
        Assert.Equal(new[] { "wght=700" }, text);
    }

    [Fact]
    public void LanguageReadsTheDefaultLanguage()
    {
        // A default-constructed language_t stands for the native default language, whose name must
        // be non-empty.
        Assert.False(string.IsNullOrEmpty(new language_t().String()));
    }

    [Fact]
    public void UnownedStructRecordsAreCopiedAndOwnedOnesAdopted()
    {
        // Wrapping a struct record's pointer with ownsHandle false makes a copy. So after Cluster
        // is changed to 9 on the original, the copy still reads 7, and the two wrappers are not
        // equal.
        var info = new glyph_info_t { };
        info.Cluster = 7;
        var copy = (glyph_info_t) CreateFrom<glyph_info_t>(info.Handle.DangerousGetHandle(), false);
        info.Cluster = 9;
        Assert.Equal(7u, copy.Cluster);
        Assert.NotEqual(info, copy);

        // Enum fields set in an object initializer read back unchanged through the native record.
        var props = new segment_properties_t { Direction = direction_t.rtl, Script = script_t.arabic };
        Assert.Equal(direction_t.rtl, props.Direction);
        Assert.Equal(script_t.arabic, props.Script);
    }

    [Fact]
    public void UnownedRefCountedRecordsAreReferenced()
    {
        using var font = Fixture.OpenFont(out var face);
        // A reference-counted record wrapped without ownership takes its own reference instead of
        // copying. It therefore equals face, and the native face still answers hb_face_get_upem
        // after face is disposed.
        var other = (face_t) CreateFrom<face_t>(face.Handle.DangerousGetHandle(), false);
        Assert.Equal(face, other);
        face.Dispose();
        Assert.Equal(2048u, Native.hb_face_get_upem(other.Handle.DangerousGetHandle()));
        other.Dispose();
    }

    [Fact]
    public void RecordsMadeHereAreFreedWithTheAllocatorThatMadeThem()
    {
        // These records are allocated on the managed side. The test passes if Dispose releases
        // each one without a native heap error.
        var state = new HarfBuzz.draw_state_t { CurrentX = 3 };
        Assert.Equal(3f, state.CurrentX);
        state.Dispose();
        new HarfBuzz.ot_var_axis_info_t { AxisIndex = 1 }.Dispose();
    }

    [Fact]
    public void ColorLineRecordHasTheNativeLayout()
    {
        // data, two callbacks with their user data, then nine reserved pointers
        Assert.Equal(14 * IntPtr.Size, Marshal.SizeOf<color_line_tData>());
    }

    /// <summary>
    /// Static abstract members such as InstanceFactory.Create can only be reached through a
    /// constrained type parameter, hence this generic helper.
    /// </summary>
    static object CreateFrom<T>(IntPtr handle, bool owns) where T : GObject.InstanceFactory => T.Create(handle, owns);
}

public class FontTests
{
    [Fact]
    public void GlyphExtentsAreReadFromTheNativeFont()
    {
        using var font = Fixture.OpenFont(out var face);
        // Looks up the glyph for 'A'. In HarfBuzz's y-up space, height is measured downward from
        // the top bearing, so a letter's height comes out negative while its width is positive.
        Assert.Equal(1, Native.hb_font_get_nominal_glyph(font.Handle, 'A', out var glyph));
        var extents = new glyph_extents_t();
        Assert.Equal(1, Native.hb_font_get_glyph_extents(font.Handle, glyph, extents.Handle));
        Assert.True(extents.Handle.GetWidth() > 0);
        Assert.True(extents.Handle.GetHeight() < 0);
    }

    [Fact]
    public void NativeCodeCallsManagedFontFunctions()
    {
        using var font = Fixture.OpenFont(out var face);
        Native.hb_font_get_nominal_glyph(font.Handle, 'A', out var glyph);
        using var funcs = new font_funcs_t(new font_funcs_tOwnedHandle(Native.hb_font_funcs_create()));
        // The notified handler returns 1000 plus the glyph id, so the assertion can tell its
        // answer from the font's real advance.
        var advance = new font_get_glyph_advance_func_tNotifiedHandler((f, data, g) => 1000 + (int) (uint) g);
        // The handler fills its out extents with width 42; native code receives that record as the
        // call's result.
        var extentsCall = new font_get_glyph_extents_func_tForeverHandler((font_t f, IntPtr data, codepoint_t g, out glyph_extents_t e) => {
            e = new glyph_extents_t();
            e.Handle.SetWidth(42);
            return 1;
        });
        // The notified handler passes its DestroyNotify so native code can release it later, while
        // the forever handler is registered with no destroy callback.
        Native.hb_font_funcs_set_glyph_h_advance_func(funcs.Handle, advance.NativeCallback, IntPtr.Zero, advance.DestroyNotify);
        Native.hb_font_funcs_set_glyph_extents_func(funcs.Handle, extentsCall.NativeCallback, IntPtr.Zero, null);
        // Installs the managed funcs on a sub-font, leaving the parent font's own functions
        // untouched. Advance and extents queries on the sub-font then reach the lambdas above.
        using var sub = new font_t(new font_tOwnedHandle(Native.hb_font_create_sub_font(font.Handle)));
        Native.hb_font_set_funcs(sub.Handle, funcs.Handle, IntPtr.Zero, IntPtr.Zero);

        Assert.Equal(1000 + (int) glyph, Native.hb_font_get_glyph_h_advance(sub.Handle, glyph));
        var extents = new glyph_extents_t();
        Assert.Equal(1, Native.hb_font_get_glyph_extents(sub.Handle, glyph, extents.Handle));
        Assert.Equal(42, extents.Handle.GetWidth());
    }
}

public class BufferMessageTests
{
    [Fact]
    public void ShapingSendsItsMessagesToAManagedHandler()
    {
        using var font = Fixture.OpenFont(out var face);
        using var buffer = new buffer_t(new buffer_tOwnedHandle(Native.hb_buffer_create()));
        Native.hb_buffer_add_utf8(buffer.Handle, "AV", -1, 0, -1);
        Native.hb_buffer_guess_segment_properties(buffer.Handle);
        var messages = new List<string>();
        var handler = new buffer_message_func_tCallHandler((b, f, message) => { messages.Add(message); return 1; });
        Native.hb_buffer_set_message_func(buffer.Handle, handler.NativeCallback, IntPtr.Zero, null);
        Native.hb_shape(font.Handle, buffer.Handle, IntPtr.Zero, 0);
        // No destroy callback ties the call handler to the buffer, so it must stay reachable until
        // hb_shape returns.
        GC.KeepAlive(handler);
        // "start table GSUB" is one of HarfBuzz's trace messages sent during shaping, so receiving
        // it shows native messages reached the managed handler.
        Assert.Contains("start table GSUB", messages);
    }
}

public class UnicodeCallbackTests
{
    [Fact]
    public void AsyncAndCallHandlersAnswerNativeCalls()
    {
        var ufuncs = Native.hb_unicode_funcs_create(IntPtr.Zero);
        // Mirroring answers the code point plus one, so '(' (0x28) maps to 0x29, which is ')'. The
        // script handler answers latin only for 'a' and arabic for everything else.
        var mirroring = new unicode_mirroring_func_tAsyncHandler((u, c) => (uint) c + 1);
        var script = new unicode_script_func_tCallHandler((u, c) => c == 'a' ? script_t.latin : script_t.arabic);
        Native.hb_unicode_funcs_set_mirroring_func(ufuncs, mirroring.NativeCallback, IntPtr.Zero, null);
        Native.hb_unicode_funcs_set_script_func(ufuncs, script.NativeCallback, IntPtr.Zero, null);
        Assert.Equal(')', (char) Native.hb_unicode_mirroring(ufuncs, '('));
        Assert.Equal(script_t.latin, Native.hb_unicode_script(ufuncs, 'a'));
        Assert.Equal(script_t.arabic, Native.hb_unicode_script(ufuncs, 'b'));
        Native.hb_unicode_funcs_destroy(ufuncs);
    }

    [Fact]
    public void NotifiedHandlerIsReleasedWhenNativeCodeDestroysIt()
    {
        var ufuncs = Native.hb_unicode_funcs_create(IntPtr.Zero);
        // The handler is created in a NoInlining method so no local in this frame keeps it
        // reachable. After the first collection, it can only be alive if its native registration
        // holds it.
        var handler = SetNotified(ufuncs);
        Collect();
        Assert.True(handler.IsAlive);
        Assert.Equal(script_t.arabic, Native.hb_unicode_script(ufuncs, 'a'));
        // Destroying the funcs runs the handler's DestroyNotify, after which the next collection
        // must reclaim it.
        Native.hb_unicode_funcs_destroy(ufuncs);
        Collect();
        Assert.False(handler.IsAlive);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static WeakReference SetNotified(IntPtr ufuncs)
    {
        var handler = new unicode_script_func_tNotifiedHandler((u, c) => script_t.arabic);
        Native.hb_unicode_funcs_set_script_func(ufuncs, handler.NativeCallback, IntPtr.Zero, handler.DestroyNotify);
        return new WeakReference(handler);
    }

    static void Collect()
    {
        // The second collection reclaims objects that only became unreachable once their
        // finalizers ran.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();
    }
}

public class ArrayTests
{
    [Fact]
    public void RecordArraysMarshalToNativeMemoryAndBack()
    {
        // Each case builds two managed records and sets a field on the second. It then copies both
        // into one native block with Create and reads the second back, either through an unowned
        // array handle of length 2 or through an element handle offset by one record size.
        var parts = new[] { new HarfBuzz.ot_math_glyph_part_t(), new HarfBuzz.ot_math_glyph_part_t() };
        parts[1].Handle.SetGlyph(5);
        parts[1].Handle.SetEndConnectorLength(-3);
        using var partBlock = ot_math_glyph_part_tArrayOwnedHandle.Create(parts);
        var partsBack = new ot_math_glyph_part_tArrayUnownedHandle(partBlock.DangerousGetHandle(), 2).ToArray(2);
        Assert.Equal(5u, partsBack[1].Handle.GetGlyph());
        Assert.Equal(-3, partsBack[1].Handle.GetEndConnectorLength());

        var variants = new[] { new HarfBuzz.ot_math_glyph_variant_t(), new HarfBuzz.ot_math_glyph_variant_t() };
        variants[1].Handle.SetAdvance(900);
        using var variantBlock = ot_math_glyph_variant_tArrayOwnedHandle.Create(variants);
        Assert.Equal(900, new ot_math_glyph_variant_tArrayUnownedHandle(variantBlock.DangerousGetHandle(), 2).ToArray(2)[1].Handle.GetAdvance());

        var layers = new[] { new HarfBuzz.ot_color_layer_t(), new HarfBuzz.ot_color_layer_t { ColorIndex = 4 } };
        using var layerBlock = ot_color_layer_tArrayOwnedHandle.Create(layers);
        Assert.Equal(4u, new ot_color_layer_tArrayUnownedHandle(layerBlock.DangerousGetHandle(), 2).ToArray(2)[1].ColorIndex);

        var selectors = new[] { new HarfBuzz.aat_layout_feature_selector_info_t(), new HarfBuzz.aat_layout_feature_selector_info_t() };
        selectors[1].Handle.SetNameId(258);
        using var selectorBlock = aat_layout_feature_selector_info_tArrayOwnedHandle.Create(selectors);
        Assert.Equal(258u, new aat_layout_feature_selector_info_tArrayUnownedHandle(selectorBlock.DangerousGetHandle(), 2).ToArray(2)[1].Handle.GetNameId());

        var axes = new[] { new HarfBuzz.ot_var_axis_info_t(), new HarfBuzz.ot_var_axis_info_t { MaxValue = 900 } };
        using var axisBlock = ot_var_axis_info_tArrayOwnedHandle.Create(axes);
        // Adding the size of one Data struct to the block's start lands on the second element,
        // which shows that elements are packed contiguously with that stride.
        Assert.Equal(900f, new ot_var_axis_info_tUnownedHandle(axisBlock.DangerousGetHandle() + Marshal.SizeOf<ot_var_axis_info_tData>()).GetMaxValue());

        var keys = new[] { new HarfBuzz.user_data_key_t(), new HarfBuzz.user_data_key_t() };
        // user_data_key_t exposes no field accessor here, so a raw byte is written at its pointer
        // and read back from the same spot in the copied element.
        Marshal.WriteByte(keys[1].Handle.DangerousGetHandle(), 6);
        using var keyBlock = user_data_key_tArrayOwnedHandle.Create(keys);
        Assert.Equal(6, Marshal.ReadByte(new user_data_key_tArrayUnownedHandle(keyBlock.DangerousGetHandle(), 2).ToArray(2)[1].Handle.DangerousGetHandle()));

        var kerns = new[] { new HarfBuzz.ot_math_kern_entry_t(), new HarfBuzz.ot_math_kern_entry_t() };
        kerns[1].Handle.SetKernValue(-70);
        using var kernBlock = ot_math_kern_entry_tArrayOwnedHandle.Create(kerns);
        var second = kernBlock.DangerousGetHandle() + Marshal.SizeOf<ot_math_kern_entry_tData>();
        Assert.Equal(-70, new ot_math_kern_entry_tUnownedHandle(second).GetKernValue());
    }
}
