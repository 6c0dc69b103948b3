using System;
using System.Runtime.InteropServices;
using GLib;

namespace HarfBuzz.Internal {

public abstract partial class aat_layout_feature_selector_info_tHandle : SafeHandle {
	public override sealed bool IsInvalid
	{
		get { return handle == IntPtr.Zero; }
	}

	protected aat_layout_feature_selector_info_tHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
	{
	}

	public uint GetNameId()
	{
		if (IsClosed || IsInvalid)
			throw new InvalidOperationException ("Handle is closed or invalid");
		aat_layout_feature_selector_info_tData __rawData = Marshal.PtrToStructure<aat_layout_feature_selector_info_tData> (handle);
		return __rawData.NameId;
	}

	public void SetNameId(uint value)
	{
		if (IsClosed || IsInvalid)
			throw new InvalidOperationException ("Handle is closed or invalid");
		aat_layout_feature_selector_info_tData __rawData = Marshal.PtrToStructure<aat_layout_feature_selector_info_tData> (handle);
		__rawData.NameId = value;
		Marshal.StructureToPtr (__rawData, handle, false);
	}

	public aat_layout_feature_selector_t GetEnable()
	{
		if (IsClosed || IsInvalid)
			throw new InvalidOperationException ("Handle is closed or invalid");
		aat_layout_feature_selector_info_tData __rawData = Marshal.PtrToStructure<aat_layout_feature_selector_info_tData> (handle);
		return __rawData.Enable;
	}

	public void SetEnable(aat_layout_feature_selector_t value)
	{
		if (IsClosed || IsInvalid)
			throw new InvalidOperationException ("Handle is closed or invalid");
		aat_layout_feature_selector_info_tData __rawData = Marshal.PtrToStructure<aat_layout_feature_selector_info_tData> (handle);
		__rawData.Enable = value;
		Marshal.StructureToPtr (__rawData, handle, false);
	}

	public aat_layout_feature_selector_t GetDisable()
	{
		if (IsClosed || IsInvalid)
			throw new InvalidOperationException ("Handle is closed or invalid");
		aat_layout_feature_selector_info_tData __rawData = Marshal.PtrToStructure<aat_layout_feature_selector_info_tData> (handle);
		return __rawData.Disable;
	}

	public void SetDisable(aat_layout_feature_selector_t value)
	{
		if (IsClosed || IsInvalid)
			throw new InvalidOperationException ("Handle is closed or invalid");
		aat_layout_feature_selector_info_tData __rawData = Marshal.PtrToStructure<aat_layout_feature_selector_info_tData> (handle);
		__rawData.Disable = value;
		Marshal.StructureToPtr (__rawData, handle, false);
	}

	public bool Equals (aat_layout_feature_selector_info_tHandle other)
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
			return obj is aat_layout_feature_selector_info_tHandle other && Equals(other);

		return true;
	}

	public override int GetHashCode()
	{
		return handle.GetHashCode();
	}
}

public partial class aat_layout_feature_selector_info_tUnownedHandle : aat_layout_feature_selector_info_tHandle {
	private static aat_layout_feature_selector_info_tUnownedHandle nullHandle;

	public static aat_layout_feature_selector_info_tUnownedHandle NullHandle {
			get => nullHandle ?? (nullHandle = new aat_layout_feature_selector_info_tUnownedHandle ());
	}

	internal aat_layout_feature_selector_info_tUnownedHandle () : base (false)
	{
	}

	public aat_layout_feature_selector_info_tUnownedHandle (nint ptr) : base (false)
	{
		SetHandle (ptr);
	}

	public aat_layout_feature_selector_info_tOwnedHandle Copy()
	{
		int size = Marshal.SizeOf<aat_layout_feature_selector_info_tData>();
		return new aat_layout_feature_selector_info_tOwnedHandle (GLib.Functions.Memdup2(handle, (nuint)size));
	}

	protected override bool ReleaseHandle ()
	{
		// Do nothing because this is an unowned handle
		throw new Exception ("UnownedHandle must not be freed");
	}
}

public partial class aat_layout_feature_selector_info_tOwnedHandle : aat_layout_feature_selector_info_tHandle {
	internal aat_layout_feature_selector_info_tOwnedHandle () : base (true)
	{
	}

	public aat_layout_feature_selector_info_tOwnedHandle (nint ptr) : base (true)
	{
		SetHandle (ptr);
	}

	public static aat_layout_feature_selector_info_tOwnedHandle Create()
	{
		nint mem = GLib.Functions.Malloc((nuint)Marshal.SizeOf<aat_layout_feature_selector_info_tData>());
		aat_layout_feature_selector_info_tData tmp = new aat_layout_feature_selector_info_tData();
		Marshal.StructureToPtr (tmp, mem, false);
		return new aat_layout_feature_selector_info_tOwnedHandle (mem);
	}

	public void CopyTo (IntPtr ptr)
	{
		Marshal.StructureToPtr (Marshal.PtrToStructure<aat_layout_feature_selector_info_tData>(handle), ptr, false);
	}

	public aat_layout_feature_selector_info_tUnownedHandle UnownedCopy()
	{
		int size = Marshal.SizeOf<aat_layout_feature_selector_info_tData>();
		return new aat_layout_feature_selector_info_tUnownedHandle (GLib.Functions.Memdup2(handle, (nuint)size));
	}

	protected override bool ReleaseHandle ()
	{
		GLib.Functions.Free(handle);
		return true;
	}
}
}
