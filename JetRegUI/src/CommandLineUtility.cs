/*
 * Reports whether a switch appears among the process's command-line arguments, compared
 * case-insensitively, either bare or with a leading slash.
 */
using System;

namespace JetRegUI
{
	class CommandLineUtility
	{
        internal static bool ContainsArg(string arg)
        {
            bool found = false;
            string[] args = Environment.GetCommandLineArgs();
            // Starts at 1 because element 0 is the program's own file name.
            for (int i = 1; i < args.Length; i++)
            {
                // For arg "debug", both "DEBUG" and "/Debug" match.
                if (args[i].ToLower() == arg.ToLower() || args[i].ToLower() == string.Format("/{0}", arg).ToLower())
                {
                    found = true;
                    break;
                }
            }
            return found;
        }
    }
}
