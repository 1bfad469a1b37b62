using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Xunit;

// The children share one display, where focus and the clipboard are one.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs a test in a new mono process of this assembly, the way the program runs: with its exe
/// beside locale/ (the program finds its locale files through the exe's path), its own
/// settings folder and registry, its own browser log and fresh static state.
/// </summary>
public static class Child
{
    const string Marker = "TRANSLATOR_TEST_CHILD";

    /// <summary>
    /// This test assembly where it was built, beside the program (the runner runs a shadow copy).
    /// </summary>
    public static readonly string Exe = new Uri(typeof(Child).Assembly.CodeBase).LocalPath;

    /// <summary>
    /// In the test runner: runs the calling test in a child process, asserts that it passed and
    /// returns true. In the child: returns false, so the test's body runs. With withTray, a
    /// system tray (trayer) runs on the display while the child does.
    /// </summary>
    public static bool RanInChild(object test, bool withTray = false, [CallerMemberName] string name = null)
    {
        if (Environment.GetEnvironmentVariable(Marker) != null)
        {
            return false;
        }
        string home = Path.Combine(Path.GetTempPath(), "translator-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(home);
        ProcessStartInfo start = new ProcessStartInfo("mono", "--debug \"" + Exe + "\" " + test.GetType().FullName + " " + name);
        start.UseShellExecute = false;
        start.RedirectStandardOutput = true;
        start.RedirectStandardError = true;
        start.EnvironmentVariables[Marker] = "1";
        start.EnvironmentVariables["HOME"] = home;
        start.EnvironmentVariables["XDG_CONFIG_HOME"] = home;
        start.EnvironmentVariables["STUB_BROWSER_LOG"] = Path.Combine(home, "browser.log");
        // Mono keeps HKEY_CLASSES_ROOT and HKEY_LOCAL_MACHINE outside HOME, machine-wide.
        start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(home, "registry");
        Process tray = null;
        if (withTray)
        {
            tray = Process.Start("trayer", "--edge bottom --align left");
            Process.Start("xdotool", "search --sync --limit 1 --name ^panel$").WaitForExit(10000);
        }
        using (tray)
        using (Process process = Process.Start(start))
        {
            var output = process.StandardOutput.ReadToEndAsync();
            var error = process.StandardError.ReadToEndAsync();
            bool exited = process.WaitForExit(30000);
            if (!exited)
            {
                process.Kill();
            }
            if (tray != null)
            {
                tray.Kill();
            }
            Assert.True(exited && process.ExitCode == 0, name + (exited ? " failed" : " timed out") + " in its process:\n" + output.Result + error.Result);
        }
        return true;
    }

    [STAThread]
    static int Main(string[] args)
    {
        try
        {
            Type type = typeof(Child).Assembly.GetType(args[0]);
            type.GetMethod(args[1]).Invoke(Activator.CreateInstance(type), null);
            return 0;
        }
        catch (TargetInvocationException e)
        {
            Console.WriteLine(e.InnerException);
            return 1;
        }
    }
}
