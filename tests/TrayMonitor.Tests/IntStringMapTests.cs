/*
 * Tests RuntimeGuard.IntStringMap: storing and replacing values, finding keys that share their low
 * bits, and keeping all entries while the map grows. A last test checks that bb returns null for a
 * key that is not cached.
 */
using Xunit;

public class IntStringMapTests
{
    [Fact]
    public void SetValueStoresAndReplaces()
    {
        RuntimeGuard.IntStringMap map = new RuntimeGuard.IntStringMap();
        map.SetValue(-331503468, "first");
        Assert.Equal("first", map.GetValue(-331503468));
        map.SetValue(-331503468, "second");
        Assert.Equal("second", map.GetValue(-331503468));
        // Replacing the value of a key keeps a single entry, and a key that was never set gives
        // null.
        Assert.Equal(1, map.GetCount());
        Assert.Null(map.GetValue(7));
    }

    [Fact]
    public void CollidingKeysAreBothFound()
    {
        RuntimeGuard.IntStringMap map = new RuntimeGuard.IntStringMap();
        map.SetValue(3, "three");
        // The keys 3, 19 and 35 share their low four bits (0011), which the test treats as
        // colliding.
        map.SetValue(3 + 16, "nineteen");
        map.SetValue(3 + 32, "thirty-five");
        Assert.Equal("three", map.GetValue(3));
        Assert.Equal("nineteen", map.GetValue(19));
        Assert.Equal("thirty-five", map.GetValue(35));
    }

    [Fact]
    public void GrowingKeepsEveryEntry()
    {
        RuntimeGuard.IntStringMap map = new RuntimeGuard.IntStringMap();
        for (int i = 1; i <= 40; i++)
        {
            // Forty keys, all leaving 5 when divided by 16 (21, 37, … 645), both collide and make
            // the map grow.
            map.SetValue(i * 16 + 5, "v" + i);
        }
        Assert.Equal(40, map.GetCount());
        for (int i = 1; i <= 40; i++)
        {
            Assert.Equal("v" + i, map.GetValue(i * 16 + 5));
        }
    }

    [Fact]
    public void BbReturnsNullForAKeyTheCacheDoesNotHold()
    {
        // The key from the first test is passed straight to bb, with no map set up first.
        Assert.Null(RuntimeGuard.bb(-331503468));
    }
}
