/*
 * Checks UskZhConverterTools through its shared instance: that it is created once and is usable as
 * soon as another thread can see it, that each conversion gives its expected forms, and that
 * clearing the static isOpen switch returns input unchanged. The tests reset private static fields
 * by reflection.
 */
using System;
using System.Reflection;
using System.Threading;
using CyteNo.FrameWork.BrateBex.Extension;
using OpenCCNET;
using Xunit;

public class UskZhConverterToolsTests
{
    private const string Hans = "说话线路软件里面";

    [Fact]
    public void InstanceIsSharedAndLoadsTheConverter()
    {
        // Start afresh, then let another thread create the instance: it must not be seen before
        // the dictionaries have loaded.
        FieldInfo instance = typeof(UskZhConverterTools).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);
        instance.SetValue(null, null);
        // Clearing s2tw makes ZhConverter refuse Taiwan conversion until Initialize opens it
        // again, so an instance that becomes visible before its dictionaries load fails the
        // assertion below.
        typeof(ZhConverter).GetField("s2tw", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, IntPtr.Zero);
        Thread creator = new Thread(() => UskZhConverterTools.Instance());
        creator.Start();
        UskZhConverterTools seen = null;
        while (seen == null && creator.IsAlive)
        {
            seen = (UskZhConverterTools)instance.GetValue(null);
        }
        // If the thread finished between two reads, the loop ends without seeing the instance, so
        // the field is read once more.
        seen ??= (UskZhConverterTools)instance.GetValue(null);
        Assert.Equal("軟件", seen.HansToTW("软件"));
        creator.Join();

        UskZhConverterTools tools = UskZhConverterTools.Instance();
        Assert.Same(tools, UskZhConverterTools.Instance());
        Assert.Same(seen, tools);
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
            // This is restored in finally because isOpen is static and the other tests rely on it
            // being on.
            isOpen.SetValue(null, true);
        }
    }
}
