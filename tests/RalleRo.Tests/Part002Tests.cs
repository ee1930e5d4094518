using Xunit;

public class Part002Tests
{
    [Fact]
    public void Placeholder() { Assert.True(true); }
}
