/*
 * Declares an empty class named for math kern entries, with no members.
 */
using HarfBuzz;

namespace HarfBuzz.Internal
{
	public class ot_math_kern_entry_t
	{
	}
}
