using System;

namespace HarfBuzz 
{
public partial class VersionAttribute : System.Attribute {

	public string Version { get; }

	public VersionAttribute(string version)
	{
		Version = version;
	}
}
}
