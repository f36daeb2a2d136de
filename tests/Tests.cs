/*
 * Starts the built program under xvfb-run with two arguments and checks that the engine received
 * both. It then forces MainClass's static constructor to run and checks assembly loading. An
 * unknown name must fail, and utopiatControl must load with an empty Location. The number of
 * failures becomes the exit code.
 */
using System;

class Tests
{ private static int passed, failed;

  private static void Check(string name, bool ok)
  { if (ok) passed++;
    else
    { failed++;
      Console.WriteLine("FAILED: " + name);
    }
  }

  public static int Main()
  { var start = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xvfb-run", "-a mono bin/ramentimer.exe one two") { UseShellExecute = false, RedirectStandardOutput = true });
    // The output is read to the end before WaitForExit, so a full pipe cannot block the child
    // while the test waits on it.
    var output = start.StandardOutput.ReadToEnd();
    start.WaitForExit();
    Check("the start runs the engine with both arguments", start.ExitCode == 0 && output.Contains("ScriptEngine.Run: one two"));
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(Type.GetType("MainClass, ramentimer", true).TypeHandle);
    string found = null;
    try
    { found = System.Reflection.Assembly.Load("absent, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null").FullName;
    }
    catch (System.IO.FileNotFoundException)
    {
    }
    Check("an assembly that the resources lack is not found", found == null);
    // An empty Location means the assembly was loaded from bytes rather than from a file on disk.
    Check("utopiatControl comes from the resources", System.Reflection.Assembly.Load("utopiatControl, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null").Location == "");
    Console.WriteLine(passed + " passed, " + failed + " failed");
    return failed;
  }
}
