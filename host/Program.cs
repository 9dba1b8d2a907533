// The start program: reads the host's commands from a file named on the command line, or from standard input.
using System;
using System.IO;

static class Program
{
	static int Main(string[] args)
	{
		bool touch = false;
		string prefs = null, script = null;
		int? seed = null;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--touch") touch = true;
			else if (args[i] == "--prefs" && i + 1 < args.Length) prefs = args[++i];
			else if (args[i] == "--seed" && i + 1 < args.Length) seed = int.Parse(args[++i]);
			else script = args[i];
		}
		GameHost host = new GameHost(Console.Out, touch, prefs, seed);
		host.paced = script == null && !Console.IsInputRedirected;
		host.Boot();
		using (TextReader input = script == null ? Console.In : File.OpenText(script))
		{
			string line;
			while ((line = input.ReadLine()) != null)
				if (!host.Command(line)) break;
		}
		return 0;
	}
}
