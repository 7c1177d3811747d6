using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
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

	private static ResourceManager a()
	{
		if (Resources2.resourceManager == null)
		{
			Resources2.resourceManager = new ResourceManager(typeof(Resources2).FullName, typeof(Resources2).Assembly);
		}
		return Resources2.resourceManager;
	}

	internal static string ak()
	{
		return Resources2.a().GetString("ak", Resources2.resourceCulture);
	}

	internal static string ao()
	{
		return Resources2.a().GetString("ao", Resources2.resourceCulture);
	}

	internal static string ap()
	{
		return Resources2.a().GetString("ap", Resources2.resourceCulture);
	}

	internal static string eb()
	{
		return Resources2.a().GetString("eb", Resources2.resourceCulture);
	}

	internal static Bitmap ej()
	{
		return (Bitmap)Resources2.a().GetObject("ej", Resources2.resourceCulture);
	}
}
