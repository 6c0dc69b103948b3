// Stand-in for the GLib/GObject binding (GObject part), written over the native glib/gobject
// libraries (libgobject-2.0.so.0) via P/Invoke. Only the members that src/ calls are provided.
using System.Runtime.InteropServices;

namespace GObject
{
	/// <summary>A GType value (gsize on the native side).</summary>
	public readonly struct Type
	{
		public nuint Value { get; }

		public Type (nuint value)
		{
			Value = value;
		}

		public static implicit operator Type (nuint value) => new Type (value);
		public static implicit operator nuint (Type type) => type.Value;
	}

	/// <summary>A record that can report its registered GType.</summary>
	public interface GTypeProvider
	{
		static abstract Type GetGType ();
	}

	/// <summary>A wrapper type that can be built from a native pointer.</summary>
	public interface InstanceFactory
	{
		static abstract object Create (IntPtr handle, bool ownsHandle);
	}

	public static class Module
	{
		private static readonly object initLock = new ();
		private static bool initialized;

		/// <summary>
		/// Loads libglib and libgobject once, so a missing library fails here with a clear error
		/// instead of at the first boxed copy. GObject's type system sets itself up when the library
		/// is loaded (GLib >= 2.36), so nothing further is called.
		/// </summary>
		public static void Initialize ()
		{
			lock (initLock) {
				if (initialized)
					return;
				NativeLibrary.Load (GLib.Internal.Library.Name);
				NativeLibrary.Load (Internal.Library.Name);
				initialized = true;
			}
		}
	}
}

namespace GObject.Internal
{
	internal static class Library
	{
		internal const string Name = "libgobject-2.0.so.0";
	}

	public static class Functions
	{
		/// <summary>g_boxed_copy: copies a boxed value of the given type.</summary>
		public static IntPtr BoxedCopy (Type boxedType, IntPtr srcBoxed) => g_boxed_copy (boxedType.Value, srcBoxed);

		/// <summary>g_boxed_free: frees a boxed value of the given type.</summary>
		public static void BoxedFree (Type boxedType, IntPtr boxed) => g_boxed_free (boxedType.Value, boxed);

		[DllImport (Library.Name)]
		private static extern IntPtr g_boxed_copy (nuint boxedType, IntPtr srcBoxed);

		[DllImport (Library.Name)]
		private static extern void g_boxed_free (nuint boxedType, IntPtr boxed);
	}
}
