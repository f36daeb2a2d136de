// Stand-in for the ProduireCore script engine, which can't be had here: it runs no script and
// prints one line with the arguments that it was given.
namespace Produire
{ public class ScriptEngine
  { public void Run(string[] args)
    { System.Console.WriteLine("ScriptEngine.Run: " + string.Join(" ", args));
    }
  }
}
