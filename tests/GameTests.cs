using UnityEngine;
using Xunit;

public class GameTests
{
    [Fact]
    public void PondPathRepeatsTheTypeName()
    {
        Assert.Equal("Pond/Lotus/Lotus", PathDefine.GetPondPath(EnumPondType.Lotus));
    }
}
