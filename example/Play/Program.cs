// The host's part of Unity for the console: loads scenes, runs frames and feeds the commands typed on
// standard input, one a line; the log is printed as it comes.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		// LoadScene calls SceneLoader only when it is set, so the loader has to be registered
		// first or every scene loads empty.
		Host.SceneLoader = Scenes.Build;
		// The optional first argument is the scene index, 0 by default; a non-numeric argument
		// throws here, outside the try below, and ends the program.
		Host.LoadScene(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Splits the line into words and keeps quoted text as one word without its quotes:
			// collide "Player Tank" "Oil Drum" gives collide, Player Tank and Oil Drum.
			string[] w = Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray();
			try
			{
				if (w.Length == 0)
					continue;
				else if (w[0] == "frames")
					Host.Frames(int.Parse(w[1]));
				else if (w[0] == "click")
					Host.Click(float.Parse(w[1]), float.Parse(w[2]));
				else if (w[0] == "touch")
					Host.Touch(float.Parse(w[1]), float.Parse(w[2]), w.Length > 3 ? int.Parse(w[3]) : 0);
				else if (w[0] == "lift")
					Host.Lift(w.Length > 1 ? int.Parse(w[1]) : 0);
				else if (w[0] == "key")
					Host.Key(Enum.Parse<KeyCode>(w[1]));
				else if (w[0] == "hold")
					Host.Hold(Enum.Parse<KeyCode>(w[1]));
				else if (w[0] == "release")
					Host.Release(Enum.Parse<KeyCode>(w[1]));
				else if (w[0] == "axis")
					Host.Axis(w[1], float.Parse(w[2]));
				else if (w[0] == "platform")
					Host.Platform = Enum.Parse<RuntimePlatform>(w[1]);
				else if (w[0] == "collide")
					Host.Contact(GameObject.Find(w[1]), GameObject.Find(w[2]));
				else if (w[0] == "screen")
					foreach (Drawing d in Host.Drawn)
						Console.WriteLine("  " + d);
				else if (w[0] == "quit")
					return;
				else
					Console.WriteLine("unknown command: " + w[0]);
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is NullReferenceException)
			{
				// A missing argument, an unparsable number or enum name, or a null object reaching
				// Contact is reported, and the loop goes on to the next line; any other exception
				// still ends the program.
				Console.WriteLine("bad command: " + line);
			}
		}
	}
}
