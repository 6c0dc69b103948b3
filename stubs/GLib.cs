// Stand-in for the GLib/GObject binding (GLib part), written over the native glib/gobject
// libraries (libglib-2.0.so.0) via P/Invoke. Only the members that src/ calls are provided.
using System.Runtime.InteropServices;

namespace GLib
{
	/// <summary>A boxed record wrapper that exposes its native pointer.</summary>
	public interface BoxedRecord
	{
		IntPtr GetHandle ();
	}

	public static class UnhandledException
	{
		/// <summary>
		/// Reports an exception thrown inside a callback invoked by native code. Callers rethrow
		/// afterwards, so this only writes the report to standard error.
		/// </summary>
		public static void Raise (Exception exception)
		{
			Console.Error.WriteLine ("Unhandled exception in a native callback: " + exception);
		}
	}

	public static class Functions
	{
		/// <summary>g_memdup2: a g_malloc'ed copy of byteSize bytes at mem (NULL if mem is NULL).</summary>
		public static IntPtr Memdup2 (IntPtr mem, nuint byteSize) => g_memdup2 (mem, byteSize);

		/// <summary>g_malloc: allocates nBytes (NULL for 0); aborts on failure.</summary>
		public static IntPtr Malloc (nuint nBytes) => g_malloc (nBytes);

		/// <summary>g_malloc_n: allocates nStructs * structSize bytes with overflow checking.</summary>
		public static IntPtr MallocN (nuint nStructs, nuint structSize) => g_malloc_n (nStructs, structSize);

		/// <summary>g_free: frees memory from the g_malloc family; NULL is ignored.</summary>
		public static void Free (IntPtr mem) => g_free (mem);

		[DllImport (Internal.Library.Name)]
		private static extern IntPtr g_memdup2 (IntPtr mem, nuint byteSize);

		[DllImport (Internal.Library.Name)]
		private static extern IntPtr g_malloc (nuint nBytes);

		[DllImport (Internal.Library.Name)]
		private static extern IntPtr g_malloc_n (nuint nStructs, nuint structSize);

		[DllImport (Internal.Library.Name)]
		private static extern void g_free (IntPtr mem);
	}

	/// <summary>
	/// src/ only imports this class (using static GLib.AbiStructExtension;) and calls none of its
	/// members, so it has none.
	/// </summary>
	public static class AbiStructExtension
	{
	}
}

namespace GLib.Internal
{
	internal static class Library
	{
		internal const string Name = "libglib-2.0.so.0";
	}

	/// <summary>GDestroyNotify: void (*) (gpointer data).</summary>
	[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
	public delegate void DestroyNotify (IntPtr data);

	/// <summary>
	/// A borrowed (transfer none), never NULL UTF-8 string: the pointer is never freed. A plain
	/// pointer wrapper rather than a SafeHandle, so it also marshals as a parameter that native
	/// code hands to a managed callback.
	/// </summary>
	public readonly struct NonNullableUtf8StringHandle
	{
		readonly IntPtr handle;

		public string ConvertToString ()
		{
			if (handle == IntPtr.Zero)
				throw new NullReferenceException ("Unexpected NULL string");
			return Marshal.PtrToStringUTF8 (handle)!;
		}
	}
}
