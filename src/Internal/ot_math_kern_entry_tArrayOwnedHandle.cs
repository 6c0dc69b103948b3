/*
 * Copies a managed array of kern entries into one contiguous unmanaged block and frees that block
 * when the owning handle is released. Elements are laid end to end, so element i sits at block + i
 * × elementSize.
 */
using System;
using System.Runtime.InteropServices;
using GLib;
using GObject;
using HarfBuzz;
using HarfBuzz.Internal;

namespace HarfBuzz.Internal {

	public class ot_math_kern_entry_tArrayOwnedHandle : ot_math_kern_entry_tArrayHandle {

		ot_math_kern_entry_tArrayOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static ot_math_kern_entry_tArrayOwnedHandle Create (HarfBuzz.ot_math_kern_entry_t[] data)
		{
			int elementSize = Marshal.SizeOf<ot_math_kern_entry_tData>();
			IntPtr block = Marshal.AllocHGlobal(elementSize * data.Length);
			IntPtr currentBlock = block;
			for (int i = 0; i < data.Length; i++)
			{
				// Reads the element's native struct through its handle and writes those bytes into
				// this slot.
				Marshal.StructureToPtr(Marshal.PtrToStructure<ot_math_kern_entry_tData>(data[i].Handle.DangerousGetHandle()), currentBlock, false);
				currentBlock += elementSize;
			}
			return new ot_math_kern_entry_tArrayOwnedHandle (block);
		}

		protected override bool ReleaseHandle ()
		{
			Marshal.FreeHGlobal (handle);
			return true;
		}
	}
}
