/*
 * Wraps native HarfBuzz font and glyph-extents pointers in SafeHandle subclasses so their lifetime
 * and access are managed from C#. Owned handles free their memory when released, while unowned
 * handles only borrow a pointer and refuse to free it. The glyph-extents accessors reach native
 * memory directly, copying the whole struct into managed code on every read and writing it back on
 * every write. Turning a borrowed pointer into an owned one always copies the native data first,
 * so the owner never frees memory it did not allocate.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace HarfBuzz {
namespace Internal {
public class font_tUnownedHandle : font_tHandle {
	
	/// <summary>
	/// Created on the first read of NullHandle and then reused for every later read.
	/// </summary>
	static font_tUnownedHandle nullHandle;
	
	public static font_tUnownedHandle NullHandle {
		get {
			return nullHandle ?? (nullHandle = new font_tUnownedHandle ());
		}
	}

	/// <summary>
	/// Passing false as ownsHandle tells SafeHandle not to call ReleaseHandle during disposal or
	/// finalization.
	/// </summary>
	internal font_tUnownedHandle() : base(false) { }
	
	public font_tUnownedHandle(System.IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}
	
	protected override bool ReleaseHandle()
	{
		// Unowned handles never free memory, so a release request is treated as an error rather
		// than ignored.
		throw new System.Exception("UnownedHandle must not be freed");
	}
}

public class font_tOwnedHandle : font_tHandle {
	internal font_tOwnedHandle() : base(true) { }
	
	public font_tOwnedHandle(System.IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}
	
	
	/// <summary>
	/// BoxedCopy, given font_t's GType, makes an independent copy that the new handle owns, so the
	/// caller's pointer stays valid and untouched.
	/// </summary>
	public static font_tOwnedHandle FromUnowned (System.IntPtr ptr)
	{
		return new font_tOwnedHandle(GObject.Internal.Functions.BoxedCopy ((GObject.Type) font_t.GetGType (), ptr));
	}

	internal void SetMemoryPressure ()
	{
	}
	
	protected override bool ReleaseHandle()
	{
		// Frees with the same GType that FromUnowned used for BoxedCopy, so allocation and release
		// stay paired.
		GObject.Internal.Functions.BoxedFree((GObject.Type) font_t.GetGType(), this.handle);
		return true;
	}
}

public class glyph_extents_t {
	
	
	
	
	
	
	
	

	public glyph_extents_t() {}
}

public abstract class glyph_extents_tHandle : System.Runtime.InteropServices.SafeHandle {
	/// <summary>
	/// A zero pointer counts as invalid, so every getter and setter below throws
	/// InvalidOperationException for it.
	/// </summary>
	public sealed override bool IsInvalid { get { return this.handle == IntPtr.Zero; } }

	protected glyph_extents_tHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
	
	public int GetXBearing()
	{
		if (this.IsClosed || this.IsInvalid) {
			throw new System.InvalidOperationException("Handle is closed or invalid");
		}
		
		// Copies the entire struct out of native memory on every call, so changes made by native
		// code are seen at once.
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
		// Read, change one field, then write back: the other three fields keep the values just
		// read. Passing false skips any cleanup of the old contents before overwriting.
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
		
		// Compares pointer addresses, not extents, so an owned and an unowned handle on the same
		// memory are equal, but two copies with identical values are not.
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
		// Hashes the pointer, matching Equals.
		return this.handle.GetHashCode ();
	}
}

public class glyph_extents_tUnownedHandle : glyph_extents_tHandle {
	
	static glyph_extents_tUnownedHandle nullHandle;
	
	/// <summary>
	/// Wraps a zero pointer, so IsInvalid is true and every accessor throws.
	/// </summary>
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
		// Memdup2 duplicates exactly the managed struct's marshalled size, and the owned handle
		// takes that new block, leaving the borrowed memory untouched.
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
