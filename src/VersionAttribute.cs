/*
 * Attribute that stores, as a plain string, the library version a member first appeared in.
 */
namespace HarfBuzz
{
    using System;
    
    public class VersionAttribute : Attribute
    {
        public string Version {get;}
        
        public VersionAttribute(string version)
        {
            Version = version;
        }
    }
}
