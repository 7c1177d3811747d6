using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[DebuggerNonUserCode]
internal sealed class Resources2
{
	internal Resources2()
	{
	}

	private static ResourceManager resourceManager;

	private static CultureInfo resourceCulture;
}
