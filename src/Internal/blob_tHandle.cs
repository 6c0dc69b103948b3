using System;
using System.Runtime.InteropServices;
using GObject;

namespace HarfBuzz.Internal {

public abstract partial class blob_tHandle : SafeHandle, IEquatable<blob_tHandle> {
	public override sealed bool IsInvalid
	{
		get { return handle == IntPtr.Zero; }
	}

	protected blob_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
	{
	}

	public blob_tOwnedHandle OwnedCopy() => new blob_tOwnedHandle (GObject.Internal.Functions.BoxedCopy((GObject.Type)blob_t.GetGType(), handle));

	public blob_tUnownedHandle UnownedCopy() => new blob_tUnownedHandle (GObject.Internal.Functions.BoxedCopy((GObject.Type)blob_t.GetGType(), handle));

	public bool Equals (blob_tHandle other)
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
			return obj is blob_tHandle other && Equals(other);

		return true;
	}

	public override int GetHashCode()
	{
		return handle.GetHashCode();
	}
}

public partial class blob_tUnownedHandle : blob_tHandle {
	private static blob_tUnownedHandle nullHandle;

	public static blob_tUnownedHandle NullHandle {
			get => nullHandle ?? (nullHandle = new blob_tUnownedHandle ());
	}

	internal blob_tUnownedHandle () : base (false)
	{
	}

	public blob_tUnownedHandle (nint ptr) : base (false)
	{
		SetHandle (ptr);
	}

	protected override bool ReleaseHandle ()
	{
		// Do nothing because this is an unowned handle
		throw new Exception ("UnownedHandle must not be freed");
	}
}

public partial class blob_tOwnedHandle : blob_tHandle {
	internal blob_tOwnedHandle () : base (true)
	{
	}

	public blob_tOwnedHandle (nint ptr) : base (true)
	{
		SetHandle (ptr);
	}

	public static blob_tOwnedHandle FromUnowned(nint ptr)
	{
		return new blob_tOwnedHandle (GObject.Internal.Functions.BoxedCopy((GObject.Type)blob_t.GetGType(), ptr));
	}

	internal void SetMemoryPressure()
	{
	}

	protected override bool ReleaseHandle ()
	{
		GObject.Internal.Functions.BoxedFree((GObject.Type)blob_t.GetGType(), handle);

		return true;
	}
}
}
