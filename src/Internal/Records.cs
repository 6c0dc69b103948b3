/*
 * The records' type ids and handles that the public records use: struct records live in memory
 * from g_malloc (Create and ManagedHandle.Create give a zeroed record, FromUnowned copies one) and
 * are freed with g_free; reference-counted records are referenced by BoxedCopy and released by
 * BoxedFree.
 */
using System;
using System.Runtime.InteropServices;

namespace HarfBuzz.Internal {

	/// <summary>
	/// Only the type id is bound here. The "HarfBuzz" library name is mapped by ImportResolver, so
	/// this call depends on that resolver being installed.
	/// </summary>
	public class color_stop_t {
		[DllImport ("HarfBuzz", EntryPoint = "hb_gobject_color_stop_get_type")]
		public static extern nuint GetGType ();
	}

	/// <summary>
	/// Base for every color-stop handle. The pointer starts at zero, which IsInvalid treats as no
	/// record, and the ownsHandle flag chosen by the subclass decides whether SafeHandle ever calls
	/// ReleaseHandle.
	/// </summary>
	public abstract class color_stop_tHandle : SafeHandle, IEquatable<color_stop_tHandle> {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		/// <summary>
		/// Passes zero as the invalid value, so a handle is invalid until a subclass calls
		/// SetHandle.
		/// </summary>
		protected color_stop_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		/// <summary>
		/// Copies the whole record out of native memory and returns one field, so each read sees
		/// the current native contents, including changes made by native code.
		/// </summary>
		public float GetOffset ()
		{
			// Throws rather than reading freed or zero memory; a disposed handle reports IsClosed.
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			return Marshal.PtrToStructure<color_stop_tData> (handle).Offset;
		}

		/// <summary>
		/// This is a read-modify-write of the whole record: the other fields are written back with
		/// the values just read. The false argument overwrites the old bytes without first freeing
		/// anything they point to.
		/// </summary>
		public void SetOffset (float value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<color_stop_tData> (handle);
			data.Offset = value;
			Marshal.StructureToPtr (data, handle, false);
		}

		/// <summary>
		/// Equality is by pointer, not content: a FromUnowned copy of a record never equals the
		/// handle it was copied from, and two handles still holding zero are equal.
		/// </summary>
		public bool Equals (color_stop_tHandle other) => other != null && handle.Equals (other.handle);

		public override bool Equals (object obj) => obj is color_stop_tHandle other && Equals (other);

		/// <summary>
		/// Hashes the same pointer that Equals compares, so equal handles hash alike.
		/// </summary>
		public override int GetHashCode () => handle.GetHashCode ();
	}

	public class color_stop_tOwnedHandle : color_stop_tHandle {
		/// <summary>
		/// Adopts ptr without copying it; the block must come from g_malloc, since release frees it
		/// with g_free.
		/// </summary>
		public color_stop_tOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// The copy is as many bytes as the managed layout of color_stop_tData, so that layout must
		/// match the native record. Writes through the copy never reach the source.
		/// </summary>
		public static color_stop_tOwnedHandle FromUnowned (IntPtr ptr)
		{
			return new color_stop_tOwnedHandle (GLib.Functions.Memdup2 (ptr, (nuint) Marshal.SizeOf<color_stop_tData> ()));
		}

		protected override bool ReleaseHandle ()
		{
			// Returning true reports success to SafeHandle, which runs ReleaseHandle at most once.
			GLib.Functions.Free (handle);
			return true;
		}
	}

	public class color_stop_tManagedHandle : color_stop_tOwnedHandle {
		/// <summary>
		/// The constructor is private, so Create is the only way to get one.
		/// </summary>
		private color_stop_tManagedHandle (IntPtr ptr) : base (ptr)
		{
		}

		public static color_stop_tManagedHandle Create ()
		{
			// The raw block holds garbage until the default record is written over it. That is why
			// fDeleteOld is false: there is no old structure in the block to free.
			var data = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<color_stop_tData> ());
			Marshal.StructureToPtr (new color_stop_tData (), data, false);
			return new color_stop_tManagedHandle (data);
		}
	}

	/// <summary>
	/// Color-line handles have no field accessors; they are only compared and passed by pointer.
	/// </summary>
	public abstract class color_line_tHandle : SafeHandle, IEquatable<color_line_tHandle> {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected color_line_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (color_line_tHandle other) => other != null && handle.Equals (other.handle);

		public override bool Equals (object obj) => obj is color_line_tHandle other && Equals (other);

		public override int GetHashCode () => handle.GetHashCode ();
	}

	public class color_line_tOwnedHandle : color_line_tHandle {
		public color_line_tOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static color_line_tOwnedHandle FromUnowned (IntPtr ptr)
		{
			// Copies as for color stops, sized by color_line_tData.
			return new color_line_tOwnedHandle (GLib.Functions.Memdup2 (ptr, (nuint) Marshal.SizeOf<color_line_tData> ()));
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}

	public class color_line_tManagedHandle : color_line_tOwnedHandle {
		private color_line_tManagedHandle (IntPtr ptr) : base (ptr)
		{
		}

		public static color_line_tManagedHandle Create ()
		{
			var data = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<color_line_tData> ());
			Marshal.StructureToPtr (new color_line_tData (), data, false);
			return new color_line_tManagedHandle (data);
		}
	}

	public class feature_t {
		/// <summary>
		/// GetGType only registers and reports the type id; feature records are still freed with
		/// g_free, not with the boxed free.
		/// </summary>
		[DllImport ("HarfBuzz", EntryPoint = "hb_gobject_feature_get_type")]
		public static extern nuint GetGType ();

		/// <summary>
		/// [Out] makes the marshaller copy the bytes the native call writes back into buf. size is
		/// the room the native side may use and should not exceed buf.Length.
		/// </summary>
		[DllImport ("HarfBuzz", EntryPoint = "hb_feature_to_string")]
		public static extern void String (feature_tHandle feature, [Out] byte[] buf, uint size);
	}

	public abstract class feature_tHandle : SafeHandle, IEquatable<feature_tHandle> {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected feature_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		/// <summary>
		/// For a parsed feature, Value holds its setting: "-kern" gives 0 and a plain "kern" gives
		/// 1.
		/// </summary>
		public uint GetValue ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			return Marshal.PtrToStructure<feature_tData> (handle).Value;
		}

		/// <summary>
		/// Setting only Value keeps Start and End, since the whole record is rewritten with the
		/// values just read.
		/// </summary>
		public void SetValue (uint value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<feature_tData> (handle);
			data.Value = value;
			Marshal.StructureToPtr (data, handle, false);
		}

		/// <summary>
		/// Start and End bound the cluster range the feature applies to, with End exclusive; a
		/// feature parsed with no range gets 0 and uint.MaxValue.
		/// </summary>
		public uint GetStart ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			return Marshal.PtrToStructure<feature_tData> (handle).Start;
		}

		public void SetStart (uint value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<feature_tData> (handle);
			data.Start = value;
			Marshal.StructureToPtr (data, handle, false);
		}

		public uint GetEnd ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			return Marshal.PtrToStructure<feature_tData> (handle).End;
		}

		public void SetEnd (uint value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<feature_tData> (handle);
			data.End = value;
			Marshal.StructureToPtr (data, handle, false);
		}

		public bool Equals (feature_tHandle other) => other != null && handle.Equals (other.handle);

		public override bool Equals (object obj) => obj is feature_tHandle other && Equals (other);

		public override int GetHashCode () => handle.GetHashCode ();
	}

	public class feature_tOwnedHandle : feature_tHandle {
		public feature_tOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static feature_tOwnedHandle FromUnowned (IntPtr ptr)
		{
			return new feature_tOwnedHandle (GLib.Functions.Memdup2 (ptr, (nuint) Marshal.SizeOf<feature_tData> ()));
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}

	public class feature_tManagedHandle : feature_tOwnedHandle {
		private feature_tManagedHandle (IntPtr ptr) : base (ptr)
		{
		}

		/// <summary>
		/// Create makes a feature that is all zeros: value 0 over the range 0 to 0, which covers no
		/// cluster because End is exclusive.
		/// </summary>
		public static feature_tManagedHandle Create ()
		{
			var data = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<feature_tData> ());
			Marshal.StructureToPtr (new feature_tData (), data, false);
			return new feature_tManagedHandle (data);
		}
	}

	/// <summary>
	/// Extents records have no accessors here; their values move in and out through Create and
	/// CopyTo.
	/// </summary>
	public abstract class font_extents_tHandle : SafeHandle, IEquatable<font_extents_tHandle> {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected font_extents_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (font_extents_tHandle other) => other != null && handle.Equals (other.handle);

		public override bool Equals (object obj) => obj is font_extents_tHandle other && Equals (other);

		public override int GetHashCode () => handle.GetHashCode ();
	}

	public class font_extents_tOwnedHandle : font_extents_tHandle {
		public font_extents_tOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Unlike the boxed records there is no FromUnowned here: the record is made zeroed, and
		/// its contents are copied out later.
		/// </summary>
		public static font_extents_tOwnedHandle Create ()
		{
			var data = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<font_extents_tData> ());
			Marshal.StructureToPtr (new font_extents_tData (), data, false);
			return new font_extents_tOwnedHandle (data);
		}

		/// <summary>
		/// Copies this record's bytes into a caller's native record, which must have room for
		/// font_extents_tData. The handle must still be open, because this read skips the
		/// closed-or-invalid check that the accessors make.
		/// </summary>
		public void CopyTo (IntPtr ptr)
		{
			Marshal.StructureToPtr (Marshal.PtrToStructure<font_extents_tData> (handle), ptr, false);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}

	/// <summary>
	/// Follows the same pattern as the font extents handle: Create, CopyTo, and g_free on release.
	/// </summary>
	public class glyph_extents_tOwnedHandle : glyph_extents_tHandle {
		public glyph_extents_tOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static glyph_extents_tOwnedHandle Create ()
		{
			var data = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<glyph_extents_tData> ());
			Marshal.StructureToPtr (new glyph_extents_tData (), data, false);
			return new glyph_extents_tOwnedHandle (data);
		}

		/// <summary>
		/// As with font extents, this copy does not check the handle first.
		/// </summary>
		public void CopyTo (IntPtr ptr)
		{
			Marshal.StructureToPtr (Marshal.PtrToStructure<glyph_extents_tData> (handle), ptr, false);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}

	public class glyph_info_t {
		[DllImport ("HarfBuzz", EntryPoint = "hb_gobject_glyph_info_get_type")]
		public static extern nuint GetGType ();
	}

	public abstract class glyph_info_tHandle : SafeHandle, IEquatable<glyph_info_tHandle> {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected glyph_info_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		/// <summary>
		/// Reads the cluster, the index into the input text that the glyph came from, after copying
		/// the whole record out.
		/// </summary>
		public uint GetCluster ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			return Marshal.PtrToStructure<glyph_info_tData> (handle).Cluster;
		}

		/// <summary>
		/// Changes only this copy of the glyph info; a record from FromUnowned is detached from the
		/// memory it was copied from.
		/// </summary>
		public void SetCluster (uint value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<glyph_info_tData> (handle);
			data.Cluster = value;
			Marshal.StructureToPtr (data, handle, false);
		}

		public bool Equals (glyph_info_tHandle other) => other != null && handle.Equals (other.handle);

		public override bool Equals (object obj) => obj is glyph_info_tHandle other && Equals (other);

		public override int GetHashCode () => handle.GetHashCode ();
	}

	public class glyph_info_tOwnedHandle : glyph_info_tHandle {
		public glyph_info_tOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// A glyph info read from native memory becomes an independent copy, so later writes to the
		/// source do not show through it.
		/// </summary>
		public static glyph_info_tOwnedHandle FromUnowned (IntPtr ptr)
		{
			return new glyph_info_tOwnedHandle (GLib.Functions.Memdup2 (ptr, (nuint) Marshal.SizeOf<glyph_info_tData> ()));
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}

	public class glyph_info_tManagedHandle : glyph_info_tOwnedHandle {
		private glyph_info_tManagedHandle (IntPtr ptr) : base (ptr)
		{
		}

		public static glyph_info_tManagedHandle Create ()
		{
			var data = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<glyph_info_tData> ());
			Marshal.StructureToPtr (new glyph_info_tData (), data, false);
			return new glyph_info_tManagedHandle (data);
		}
	}

	public class glyph_position_t {
		[DllImport ("HarfBuzz", EntryPoint = "hb_gobject_glyph_position_get_type")]
		public static extern nuint GetGType ();
	}

	/// <summary>
	/// Position handles have no field accessors here, only equality and ownership.
	/// </summary>
	public abstract class glyph_position_tHandle : SafeHandle, IEquatable<glyph_position_tHandle> {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected glyph_position_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (glyph_position_tHandle other) => other != null && handle.Equals (other.handle);

		public override bool Equals (object obj) => obj is glyph_position_tHandle other && Equals (other);

		public override int GetHashCode () => handle.GetHashCode ();
	}

	public class glyph_position_tOwnedHandle : glyph_position_tHandle {
		public glyph_position_tOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static glyph_position_tOwnedHandle FromUnowned (IntPtr ptr)
		{
			return new glyph_position_tOwnedHandle (GLib.Functions.Memdup2 (ptr, (nuint) Marshal.SizeOf<glyph_position_tData> ()));
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}

	public class glyph_position_tManagedHandle : glyph_position_tOwnedHandle {
		private glyph_position_tManagedHandle (IntPtr ptr) : base (ptr)
		{
		}

		/// <summary>
		/// Creates a zeroed position record, freed with g_free when the handle is released.
		/// </summary>
		public static glyph_position_tManagedHandle Create ()
		{
			var data = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<glyph_position_tData> ());
			Marshal.StructureToPtr (new glyph_position_tData (), data, false);
			return new glyph_position_tManagedHandle (data);
		}
	}

	public class segment_properties_t {
		[DllImport ("HarfBuzz", EntryPoint = "hb_gobject_segment_properties_get_type")]
		public static extern nuint GetGType ();
	}

	public abstract class segment_properties_tHandle : SafeHandle, IEquatable<segment_properties_tHandle> {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected segment_properties_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		/// <summary>
		/// Returns whatever direction the record holds; a record made by Create holds 0, which is
		/// direction_t.invalid.
		/// </summary>
		public HarfBuzz.direction_t GetDirection ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			return Marshal.PtrToStructure<segment_properties_tData> (handle).Direction;
		}

		public void SetDirection (HarfBuzz.direction_t value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<segment_properties_tData> (handle);
			data.Direction = value;
			Marshal.StructureToPtr (data, handle, false);
		}

		/// <summary>
		/// Likewise, a new record's script is 0, which is script_t.invalid, until it is set.
		/// </summary>
		public HarfBuzz.script_t GetScript ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			return Marshal.PtrToStructure<segment_properties_tData> (handle).Script;
		}

		public void SetScript (HarfBuzz.script_t value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<segment_properties_tData> (handle);
			data.Script = value;
			Marshal.StructureToPtr (data, handle, false);
		}

		public bool Equals (segment_properties_tHandle other) => other != null && handle.Equals (other.handle);

		public override bool Equals (object obj) => obj is segment_properties_tHandle other && Equals (other);

		public override int GetHashCode () => handle.GetHashCode ();
	}

	public class segment_properties_tOwnedHandle : segment_properties_tHandle {
		public segment_properties_tOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static segment_properties_tOwnedHandle FromUnowned (IntPtr ptr)
		{
			// Segment properties are copied like the other plain records, sized by
			// segment_properties_tData.
			return new segment_properties_tOwnedHandle (GLib.Functions.Memdup2 (ptr, (nuint) Marshal.SizeOf<segment_properties_tData> ()));
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}

	public class segment_properties_tManagedHandle : segment_properties_tOwnedHandle {
		private segment_properties_tManagedHandle (IntPtr ptr) : base (ptr)
		{
		}

		public static segment_properties_tManagedHandle Create ()
		{
			var data = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<segment_properties_tData> ());
			Marshal.StructureToPtr (new segment_properties_tData (), data, false);
			return new segment_properties_tManagedHandle (data);
		}
	}

	/// <summary>
	/// Wraps a face pointer that someone else keeps alive. ownsHandle is false, so SafeHandle never
	/// calls ReleaseHandle, and the throw is reached only by a direct call. This handle must not be
	/// used after the owner drops its reference.
	/// </summary>
	public class face_tUnownedHandle : face_tHandle {
		public face_tUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class face_tOwnedHandle : face_tHandle {
		/// <summary>
		/// Adopts a reference the caller already holds, such as the one hb_face_create returns in
		/// Program.cs, without adding one; release then drops exactly that reference.
		/// </summary>
		public face_tOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Unlike the plain records, the pointer here is not duplicated byte by byte; the result
		/// shares the native face with the source.
		/// </summary>
		public static face_tOwnedHandle FromUnowned (IntPtr ptr)
		{
			return new face_tOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) face_t.GetGType (), ptr));
		}

		internal void SetMemoryPressure ()
		{
		}

		protected override bool ReleaseHandle ()
		{
			// The type id passed must be the face's boxed type, the same one FromUnowned used, so
			// that GObject calls the face's own free function; GetGType is looked up again on
			// every release.
			GObject.Internal.Functions.BoxedFree ((GObject.Type) face_t.GetGType (), handle);
			return true;
		}
	}

	public class font_funcs_t {
		[DllImport ("HarfBuzz", EntryPoint = "hb_gobject_font_funcs_get_type")]
		public static extern nuint GetGType ();
	}

	/// <summary>
	/// Font-funcs handles carry no accessors; the table is filled by native setter calls such as
	/// hb_font_funcs_set_glyph_h_advance_func in Program.cs.
	/// </summary>
	public abstract class font_funcs_tHandle : SafeHandle, IEquatable<font_funcs_tHandle> {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected font_funcs_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (font_funcs_tHandle other) => other != null && handle.Equals (other.handle);

		public override bool Equals (object obj) => obj is font_funcs_tHandle other && Equals (other);

		public override int GetHashCode () => handle.GetHashCode ();
	}

	public class font_funcs_tOwnedHandle : font_funcs_tHandle {
		public font_funcs_tOwnedHandle (IntPtr ptr) : base (true)
		{
			// As for the face, the constructor adopts a reference already held; Program.cs hands
			// it the one that hb_font_funcs_create returns.
			SetHandle (ptr);
		}

		public static font_funcs_tOwnedHandle FromUnowned (IntPtr ptr)
		{
			// Shares the funcs table with the source, like the face handle's FromUnowned.
			return new font_funcs_tOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) font_funcs_t.GetGType (), ptr));
		}

		internal void SetMemoryPressure ()
		{
		}

		protected override bool ReleaseHandle ()
		{
			// Drops this handle's reference. A font given the table through hb_font_set_funcs
			// holds its own reference, so releasing this handle while that font lives leaves the
			// table in place.
			GObject.Internal.Functions.BoxedFree ((GObject.Type) font_funcs_t.GetGType (), handle);
			return true;
		}
	}

	public class map_t {
		[DllImport ("HarfBuzz", EntryPoint = "hb_gobject_map_get_type")]
		public static extern nuint GetGType ();
	}

	public abstract class map_tHandle : SafeHandle, IEquatable<map_tHandle> {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected map_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (map_tHandle other) => other != null && handle.Equals (other.handle);

		public override bool Equals (object obj) => obj is map_tHandle other && Equals (other);

		public override int GetHashCode () => handle.GetHashCode ();
	}

	/// <summary>
	/// Maps follow the same reference-counted pattern as the face handle.
	/// </summary>
	public class map_tOwnedHandle : map_tHandle {
		public map_tOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static map_tOwnedHandle FromUnowned (IntPtr ptr)
		{
			return new map_tOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) map_t.GetGType (), ptr));
		}

		internal void SetMemoryPressure ()
		{
		}

		protected override bool ReleaseHandle ()
		{
			GObject.Internal.Functions.BoxedFree ((GObject.Type) map_t.GetGType (), handle);
			return true;
		}
	}

	public class paint_funcs_t {
		[DllImport ("HarfBuzz", EntryPoint = "hb_gobject_paint_funcs_get_type")]
		public static extern nuint GetGType ();
	}

	public abstract class paint_funcs_tHandle : SafeHandle, IEquatable<paint_funcs_tHandle> {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected paint_funcs_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (paint_funcs_tHandle other) => other != null && handle.Equals (other.handle);

		public override bool Equals (object obj) => obj is paint_funcs_tHandle other && Equals (other);

		public override int GetHashCode () => handle.GetHashCode ();
	}

	/// <summary>
	/// As with font funcs, this handle holds one reference and release drops it.
	/// </summary>
	public class paint_funcs_tOwnedHandle : paint_funcs_tHandle {
		public paint_funcs_tOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static paint_funcs_tOwnedHandle FromUnowned (IntPtr ptr)
		{
			return new paint_funcs_tOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) paint_funcs_t.GetGType (), ptr));
		}

		internal void SetMemoryPressure ()
		{
		}

		protected override bool ReleaseHandle ()
		{
			GObject.Internal.Functions.BoxedFree ((GObject.Type) paint_funcs_t.GetGType (), handle);
			return true;
		}
	}

	public class set_t {
		[DllImport ("HarfBuzz", EntryPoint = "hb_gobject_set_get_type")]
		public static extern nuint GetGType ();
	}

	public abstract class set_tHandle : SafeHandle, IEquatable<set_tHandle> {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected set_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (set_tHandle other) => other != null && handle.Equals (other.handle);

		public override bool Equals (object obj) => obj is set_tHandle other && Equals (other);

		public override int GetHashCode () => handle.GetHashCode ();
	}

	public class set_tOwnedHandle : set_tHandle {
		public set_tOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static set_tOwnedHandle FromUnowned (IntPtr ptr)
		{
			// The result shares the native set with the source, so changes made through either
			// handle are seen by both.
			return new set_tOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) set_t.GetGType (), ptr));
		}

		internal void SetMemoryPressure ()
		{
		}

		protected override bool ReleaseHandle ()
		{
			GObject.Internal.Functions.BoxedFree ((GObject.Type) set_t.GetGType (), handle);
			return true;
		}
	}

	public class shape_plan_t {
		[DllImport ("HarfBuzz", EntryPoint = "hb_gobject_shape_plan_get_type")]
		public static extern nuint GetGType ();
	}

	public abstract class shape_plan_tHandle : SafeHandle, IEquatable<shape_plan_tHandle> {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected shape_plan_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (shape_plan_tHandle other) => other != null && handle.Equals (other.handle);

		public override bool Equals (object obj) => obj is shape_plan_tHandle other && Equals (other);

		public override int GetHashCode () => handle.GetHashCode ();
	}

	public class shape_plan_tOwnedHandle : shape_plan_tHandle {
		public shape_plan_tOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static shape_plan_tOwnedHandle FromUnowned (IntPtr ptr)
		{
			return new shape_plan_tOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) shape_plan_t.GetGType (), ptr));
		}

		internal void SetMemoryPressure ()
		{
		}

		/// <summary>
		/// Release drops one reference; a plan still referenced elsewhere stays alive.
		/// </summary>
		protected override bool ReleaseHandle ()
		{
			GObject.Internal.Functions.BoxedFree ((GObject.Type) shape_plan_t.GetGType (), handle);
			return true;
		}
	}

	public class unicode_funcs_t {
		[DllImport ("HarfBuzz", EntryPoint = "hb_gobject_unicode_funcs_get_type")]
		public static extern nuint GetGType ();
	}

	public abstract class unicode_funcs_tHandle : SafeHandle, IEquatable<unicode_funcs_tHandle> {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected unicode_funcs_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (unicode_funcs_tHandle other) => other != null && handle.Equals (other.handle);

		public override bool Equals (object obj) => obj is unicode_funcs_tHandle other && Equals (other);

		public override int GetHashCode () => handle.GetHashCode ();
	}

	public class unicode_funcs_tOwnedHandle : unicode_funcs_tHandle {
		public unicode_funcs_tOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static unicode_funcs_tOwnedHandle FromUnowned (IntPtr ptr)
		{
			// Shares the unicode funcs table with the source, as for the other reference-counted
			// records.
			return new unicode_funcs_tOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) unicode_funcs_t.GetGType (), ptr));
		}

		internal void SetMemoryPressure ()
		{
		}

		protected override bool ReleaseHandle ()
		{
			GObject.Internal.Functions.BoxedFree ((GObject.Type) unicode_funcs_t.GetGType (), handle);
			return true;
		}
	}

	/// <summary>
	/// A language record is just a pointer-sized value, the interned native pointer itself.
	/// </summary>
	public struct language_tData {
		public nint Handle;
	}

	public class language_t {
		/// <summary>
		/// hb_language_to_string returns the tag as text; the result comes back as a UTF-8 string
		/// handle rather than a managed string.
		/// </summary>
		[DllImport ("HarfBuzz", EntryPoint = "hb_language_to_string")]
		public static extern GLib.Internal.NonNullableUtf8StringHandle String (language_tHandle language);

		/// <summary>
		/// Used by language_tOwnedHandle.Create.
		/// </summary>
		[DllImport ("HarfBuzz", EntryPoint = "hb_language_get_default")]
		internal static extern IntPtr GetDefault ();
	}

	/// <summary>
	/// Because languages are interned, pointer equality here is language equality: two handles for
	/// the same language compare equal.
	/// </summary>
	public abstract class language_tHandle : SafeHandle, IEquatable<language_tHandle> {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected language_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (language_tHandle other) => other != null && handle.Equals (other.handle);

		public override bool Equals (object obj) => obj is language_tHandle other && Equals (other);

		public override int GetHashCode () => handle.GetHashCode ();
	}

	/// <summary>
	/// A language is an interned native pointer that lives as long as the process, so releasing the
	/// handle frees nothing; Create gives the process's default language.
	/// </summary>
	public class language_tOwnedHandle : language_tHandle {
		/// <summary>
		/// Takes any language pointer, zero included; IsInvalid reports a handle made from a zero
		/// pointer as invalid.
		/// </summary>
		public language_tOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Asks the native side for the default on each call, so two results compare equal as long
		/// as the process default is unchanged. The default comes from the process locale.
		/// </summary>
		public static language_tOwnedHandle Create () => new language_tOwnedHandle (language_t.GetDefault ());

		protected override bool ReleaseHandle () => true;
	}
}
