using System.Diagnostics;
using System.IO;
using Xunit;

public class StartTests
{
    [Fact]
    public void Main_StartsTheProgramAndKeepsItsWindowOpen()
    {
        string exe = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "BraneVex.exe");
        var start = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardError = true };
        using (Process program = Process.Start(start))
        {
            bool ended = program.WaitForExit(8000);
            if (!ended)
            {
                program.Kill();
            }
            Assert.False(ended, program.StandardError.ReadToEnd());
        }
    }
}
