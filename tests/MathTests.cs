using Xunit;

public unsafe class MathTests
{
    [Fact]
    public void Smoke()
    {
        int p = Module.@new(64U);
        Assert.True(p > 0);
        Assert.Equal(3.0, Module.sqrt(9.0));
        Module.delete(p);
    }
}
