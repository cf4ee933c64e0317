// Stand-in for setuplanveria.exe, the LanveRia installer, which is not here. The build compiles
// it into stubs/_kfeviewer/, the app-update folder that the service stand-in serves. When started
// it installs nothing: it only records that it ran, in setuplanveria.log beside itself.
using System;
using System.IO;

static class SetupStandIn
{
    static void Main()
    {
        // The program starts it as "<download folder>\setuplanveria.exe": its folder ends at the backslash.
        string cSelf = typeof(SetupStandIn).Assembly.Location.Replace('\\', '/');
        string cLog = Path.Combine(Path.GetDirectoryName(cSelf), "setuplanveria.log");
        File.AppendAllText(cLog, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " setuplanveria.exe gestartet" + Environment.NewLine);
        Console.WriteLine("setuplanveria.exe (Stand-in) gestartet");
    }
}
