// Stands in for the host program's own part: it loads an add-in, activates it with an add-in site,
// runs the user's actions (one a line, from a script or stdin) against the stand-in host, prints what
// the add-in did, and deactivates it at the end.
//
//   InventorHostRunner <add-in assembly> <add-in class> [script] [--flags <flags.json>] [--installers <installers.json>] [--downloads <folder>]
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace InventorHostRunner
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            var positional = args.Where((a, i) => !a.StartsWith("--") && (i == 0 || !args[i - 1].StartsWith("--"))).ToList();
            if (positional.Count < 2)
            {
                Console.Error.WriteLine("usage: InventorHostRunner <add-in assembly> <add-in class> [script] [--flags <flags.json>] [--installers <installers.json>] [--downloads <folder>]");
                return 2;
            }
            string Option(string name)
            {
                int f = Array.IndexOf(args, name);
                return f >= 0 && f + 1 < args.Length ? Path.GetFullPath(args[f + 1]) : null;
            }
            var script = positional.Count > 2 ? File.ReadAllLines(positional[2]) : ReadStdin();
            var baseDir = positional.Count > 2 ? Path.GetDirectoryName(Path.GetFullPath(positional[2])) : Directory.GetCurrentDirectory();
            Session session;
            try
            {
                session = new Session(Path.GetFullPath(positional[0]), positional[1], Option("--flags"), baseDir, Console.Out, Option("--installers"));
            }
            catch (InvalidOperationException ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 3;
            }
            using (session)
            {
                if (session.Services != null) session.Services.DownloadsFolder = Option("--downloads");
                session.Activate();
                session.RunAll(script);
                session.Deactivate();
                return session.Failures == 0 ? 0 : 1;
            }
        }

        private static string[] ReadStdin()
        {
            var lines = new System.Collections.Generic.List<string>();
            string line;
            while ((line = Console.In.ReadLine()) != null) lines.Add(line);
            return lines.ToArray();
        }
    }
}
