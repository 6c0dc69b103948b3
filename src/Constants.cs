/*
 * Collects the library's fixed limits, sentinel indices and version numbers as compile-time
 * constants, so callers compare against the same values the native code uses.
 */
namespace HarfBuzz
{

	public class Constants
	{

		public const int AAT_LAYOUT_NO_SELECTOR_INDEX = 0xFFFF;
		public const int BUFFER_REPLACEMENT_CODEPOINT_DEFAULT = 0xFFFD;
		public const uint CODEPOINT_INVALID = 0xFFFFFFFF;
		public const int FEATURE_GLOBAL_START = 0;
		public const int OT_LAYOUT_DEFAULT_LANGUAGE_INDEX = 0xFFFF;
		public const int OT_LAYOUT_NO_FEATURE_INDEX = 0xFFFF;
		public const int OT_LAYOUT_NO_SCRIPT_INDEX = 0xFFFF;
		public const int OT_MAX_TAGS_PER_LANGUAGE = 3;
		public const int OT_MAX_TAGS_PER_SCRIPT = 3;
		public const int UNICODE_COMBINING_CLASS_CCC133 = 133;
		public const int UNICODE_MAX = 0x10FFFF;
		public const int UNICODE_MAX_DECOMPOSITION_LEN = 19;
		/// <summary>
		/// VERSION_STRING joins major, minor and micro in that order, so 11, 4 and 5 give "11.4.5"
		/// even though MICRO is declared before MINOR; keep all four in step.
		/// </summary>
		public const int VERSION_MAJOR = 11;
		public const int VERSION_MICRO = 5;
		public const int VERSION_MINOR = 4;
		public const string VERSION_STRING = "11.4.5";
	}
}
