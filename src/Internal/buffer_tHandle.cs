using System;
using System.Runtime.InteropServices;
using GObject;

namespace HarfBuzz.Internal {

public abstract partial class buffer_tHandle : SafeHandle, IEquatable<buffer_tHandle> {
	public override sealed bool IsInvalid
	{
		get { return handle == IntPtr.Zero; }
	}

	protected buffer_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
	{
	}

	public buffer_tOwnedHandle OwnedCopy() => new buffer_tOwnedHandle (GObject.Internal.Functions.BoxedCopy((GObject.Type)buffer_t.GetGType(), handle));

	public buffer_tUnownedHandle UnownedCopy() => new buffer_tUnownedHandle (GObject.Internal.Functions.BoxedCopy((GObject.Type)buffer_t.GetGType(), handle));

	public bool Equals (buffer_tHandle other)
	{
		if (other == null)
			return false;

		if (ReferenceEquals(this, other))
			return true;

		return handle.Equals (other.handle);
	}

	public override bool Equals (object obj)
	{
		if (!ReferenceEquals(this, obj))
			return obj is buffer_tHandle other && Equals(other);

		return true;
	}

	public override int GetHashCode()
	{
		return handle.GetHashCode();
	}
}

public partial class buffer_tUnownedHandle : buffer_tHandle {
	private static buffer_tUnownedHandle nullHandle;

	public static buffer_tUnownedHandle NullHandle {
			get => nullHandle ?? (nullHandle = new buffer_tUnownedHandle ());
	}

	internal buffer_tUnownedHandle () : base (false)
	{
	}

	public buffer_tUnownedHandle (nint ptr) : base (false)
	{
		SetHandle (ptr);
	}

	protected override bool ReleaseHandle ()
	{
		// Do nothing because this is an unowned handle
		throw new Exception ("UnownedHandle must not be freed");
	}
}

public partial class buffer_tOwnedHandle : buffer_tHandle {
	internal buffer_tOwnedHandle () : base (true)
	{
	}

	public buffer_tOwnedHandle (nint ptr) : base (true)
	{
		SetHandle (ptr);
	}

	public static buffer_tOwnedHandle FromUnowned(nint ptr)
	{
		return new buffer_tOwnedHandle (GObject.Internal.Functions.BoxedCopy((GObject.Type)buffer_t.GetGType(), ptr));
	}

	internal void SetMemoryPressure()
	{
	}

	protected override bool ReleaseHandle ()
	{
		GObject.Internal.Functions.BoxedFree((GObject.Type)buffer_t.GetGType(), handle);

		return true;
	}
}
}
