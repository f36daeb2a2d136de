/*
 * Loads assemblies stored as byte arrays in an embedded resource set, caches them by full name,
 * and answers the runtime's assembly resolution requests from that cache before Main starts a
 * Windows Forms run.
 */
using System;

partial class MainClass
{ private static Produire.ScriptEngine sr;
  private static System.Collections.Generic.Dictionary<string, System.Reflection.Assembly> assemblies;
  private static System.Resources.ResourceManager rm;

  private static System.Reflection.Assembly Resolve(object sender, ResolveEventArgs args)
  { var name = args.Name;
    // Only names not yet cached cause a resource load; any failure, such as a missing resource or
    // invalid bytes, is swallowed and the method returns null.
    if (!assemblies.ContainsKey(name))
    { try
      { var assembly = System.Reflection.Assembly.Load((byte[])rm.GetObject(name));
        assemblies[assembly.FullName] = assembly;
      }
      catch
      {
      }
    }
    System.Reflection.Assembly found;
    return assemblies.TryGetValue(name, out found) ? found : null;
  }

  /// <summary>
  /// Runs before Main, so the resolve handler and three preloaded assemblies exist before RunCode
  /// executes.
  /// </summary>
  static MainClass()
  { assemblies = new System.Collections.Generic.Dictionary<string, System.Reflection.Assembly>();
    rm = new System.Resources.ResourceManager("ramentimer", typeof(MainClass).Assembly);
    AppDomain.CurrentDomain.AssemblyResolve += Resolve;
    var assembly = System.Reflection.Assembly.Load((byte[])rm.GetObject("utopiatHost"));
    assemblies[assembly.FullName] = assembly;
    assembly = System.Reflection.Assembly.Load((byte[])rm.GetObject("utopiatControl"));
    assemblies[assembly.FullName] = assembly;
    assembly = System.Reflection.Assembly.Load((byte[])rm.GetObject("ProduireCore"));
    assemblies[assembly.FullName] = assembly;
  }

  /// <summary>
  /// Windows Forms needs a single-threaded apartment on its UI thread.
  /// </summary>
  [STAThread]
  public static void Main(string[] args)
  { System.Windows.Forms.Application.EnableVisualStyles();
    System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
    new MainClass().RunCode(args);
  }

}
