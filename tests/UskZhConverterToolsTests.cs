using System.Reflection;
using CyteNo.FrameWork.BrateBex.Extension;
using Xunit;

public class UskZhConverterToolsTests
{
    private const string Hans = "说话线路软件里面";

    [Fact]
    public void InstanceIsSharedAndLoadsTheConverter()
    {
        UskZhConverterTools tools = UskZhConverterTools.Instance();
        Assert.Same(tools, UskZhConverterTools.Instance());
        Assert.Equal("軟件", tools.HansToHant("软件"));
    }

    [Fact]
    public void HansToHantGivesGeneralTraditional() =>
        Assert.Equal("說話線路軟件裏面", UskZhConverterTools.Instance().HansToHant(Hans));

    [Fact]
    public void HansToHKGivesHongKongForms() =>
        Assert.Equal("説話線路軟件裏面", UskZhConverterTools.Instance().HansToHK(Hans));

    [Fact]
    public void HansToTWConvertsCharactersOnly() =>
        Assert.Equal("說話線路軟件裡面", UskZhConverterTools.Instance().HansToTW(Hans));

    [Fact]
    public void SwitchOffReturnsInputAsItIs()
    {
        UskZhConverterTools tools = UskZhConverterTools.Instance();
        FieldInfo isOpen = typeof(UskZhConverterTools).GetField("isOpen", BindingFlags.NonPublic | BindingFlags.Static);
        isOpen.SetValue(null, false);
        try
        {
            Assert.Equal(Hans, tools.HansToHant(Hans));
            Assert.Equal(Hans, tools.HansToHK(Hans));
            Assert.Equal(Hans, tools.HansToTW(Hans));
            Assert.Null(tools.HansToHant(null));
        }
        finally
        {
            isOpen.SetValue(null, true);
        }
    }
}
