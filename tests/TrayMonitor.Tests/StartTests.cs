/*
 * Runs the tray program's entry point with empty arguments and expects it to fail with an
 * ArgumentNullException for the parameter "g".
 */
using System;
using System.Reflection;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartEndsWithTheNullGuidString()
    {
        MethodInfo main = typeof(MainForm).Assembly.EntryPoint;
        // The exception comes wrapped in TargetInvocationException because the entry point is
        // invoked by reflection.
        TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => main.Invoke(null, new object[] { new string[0] }));
        ArgumentNullException inner = Assert.IsType<ArgumentNullException>(e.InnerException);
        Assert.Equal("g", inner.ParamName);
    }
}
