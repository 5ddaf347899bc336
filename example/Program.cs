/*
 * Joins the command-line words into one string and prints its general Traditional, Hong Kong and
 * Taiwan conversions through the shared converter instance.
 */
using System;
using CyteNo.FrameWork.BrateBex.Extension;

if (args.Length == 0)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- <Simplified Chinese text>");
    return 1;
}
string text = string.Join(" ", args);
UskZhConverterTools tools = UskZhConverterTools.Instance();
Console.WriteLine($"HansToHant: {tools.HansToHant(text)}");
Console.WriteLine($"HansToHK:   {tools.HansToHK(text)}");
Console.WriteLine($"HansToTW:   {tools.HansToTW(text)}");
return 0;
