/*
 * Creates a script engine, stores it in the field sr, and runs it with the program's arguments.
 */
using System;

partial class MainClass
{ private void RunCode(string[] args)
  { sr = new Produire.ScriptEngine();
    sr.Run(args);
  }
}
