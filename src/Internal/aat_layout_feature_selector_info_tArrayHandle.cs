using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using HarfBuzz;

namespace HarfBuzz.Internal {
public abstract partial class aat_layout_feature_selector_info_tArrayHandle : SafeHandle {
	public override sealed bool IsInvalid
	{
		get { return handle == IntPtr.Zero; }
	}

	protected aat_layout_feature_selector_info_tArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
	{
	}
}

public partial class aat_layout_feature_selector_info_tArrayUnownedHandle : aat_layout_feature_selector_info_tArrayHandle {
	private static aat_layout_feature_selector_info_tArrayUnownedHandle nullHandle;

	public static aat_layout_feature_selector_info_tArrayUnownedHandle NullHandle {
			get => nullHandle ?? (nullHandle = new aat_layout_feature_selector_info_tArrayUnownedHandle ());
	}

	private int length;

	internal aat_layout_feature_selector_info_tArrayUnownedHandle () : base (false)
	{
	}

	public aat_layout_feature_selector_info_tArrayUnownedHandle (nint ptr, int length) : base (false)
	{
		this.length = length;
		SetHandle (ptr);
	}

	public HarfBuzz.aat_layout_feature_selector_info_t[] ToArray (int length) => ToNullableArray(length) ?? throw new InvalidOperationException("Handle is invalid");

	public HarfBuzz.aat_layout_feature_selector_info_t[] ToNullableArray (int length)
	{
		if (IsInvalid)
			return null;
		var array = new HarfBuzz.aat_layout_feature_selector_info_t[length];
		var ptr = handle;
		for (int i = 0; i < length; i++) {
			var copy = new aat_layout_feature_selector_info_tUnownedHandle (ptr).Copy();
			array [i] = new HarfBuzz.aat_layout_feature_selector_info_t (copy);
			var structSize = Marshal.SizeOf<aat_layout_feature_selector_info_tData>();
			ptr += structSize;
		}
		return array;
	}

	protected override bool ReleaseHandle ()
	{
		// Do nothing because this is an unowned handle
		throw new Exception ("UnownedHandle must not be freed");
	}
}

public partial class aat_layout_feature_selector_info_tArrayOwnedHandle : aat_layout_feature_selector_info_tArrayHandle {
	private aat_layout_feature_selector_info_tArrayOwnedHandle (nint ptr) : base (true)
	{
		SetHandle (ptr);
	}

	public static aat_layout_feature_selector_info_tArrayOwnedHandle Create (HarfBuzz.aat_layout_feature_selector_info_t[] data)
	{
		int structSize = Marshal.SizeOf<aat_layout_feature_selector_info_tData>();
		IntPtr mem = Marshal.AllocHGlobal(structSize * data.Length);
		IntPtr tmpMem = mem;
		for (int i = 0; i < data.Length; i++)
		{
			var __tmpData = Marshal.PtrToStructure<aat_layout_feature_selector_info_tData>(data[i].Handle.DangerousGetHandle());
			Marshal.StructureToPtr<aat_layout_feature_selector_info_tData>(__tmpData, tmpMem, false);
			tmpMem += structSize;
		}
		return new aat_layout_feature_selector_info_tArrayOwnedHandle (mem);
	}

	protected override bool ReleaseHandle ()
	{
		Marshal.FreeHGlobal(handle);
		return true;
	}
}
}
