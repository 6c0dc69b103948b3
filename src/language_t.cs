/*
 * Wraps a native language record. String asks the native side for the language's text on every
 * call, and equality and hashing follow the held handle.
 */
namespace HarfBuzz;

public sealed class language_t
{
    public HarfBuzz.Internal.language_tOwnedHandle Handle { get; }

    public language_t(HarfBuzz.Internal.language_tOwnedHandle handle)
    {
        Handle = handle;
    }

    public language_t() : this(HarfBuzz.Internal.language_tOwnedHandle.Create())
    {
    }


#nullable disable
    /// <returns>
    /// A [type@Language]<!-- -->’s textual identification.
    /// <para>
    /// Transfer: none
    /// </para>
    /// </returns>
    [Version("0.9.2")]
    public string String()
    {
        // The handle is passed to the native call each time and its result is converted with
        // ConvertToString. Nothing is cached on this wrapper, so repeated calls repeat the native
        // lookup.
        return Internal.language_t.String(Handle).ConvertToString();
    }
#nullable enable

    public bool Equals(language_t other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;

        return Handle.Equals(other.Handle);
    }
    
    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;

        return obj is language_t other && Equals(other);
    }



    public override int GetHashCode() => Handle.GetHashCode();


}
