/*
 * Echoes each non-blank line's text after "print " to the shared Logging.Stream, stopping with an
 * error message at the first other line.
 */
using System.IO;

namespace SusLang
{
    public static class Compiler
    {
        public static class Logging
        {
            /// <summary>
            /// Must be assigned before Execute runs, or its writes throw.
            /// </summary>
            public static TextWriter Stream;
        }

        public static void Execute(string code)
        {
            var lines = code.Split('\n');
            for (var i = 0; i < lines.Length; i++)
            {
                var line = lines[i].Trim(' ', '\t', '\r');
                if (line.Length == 0)
                    continue;

                if (!line.StartsWith("print "))
                {
                    Logging.Stream.WriteLine($"Error on line {i + 1}: {line}");
                    return;
                }

                // Substring(6) drops "print ", so "print hi" writes "hi".
                Logging.Stream.WriteLine(line.Substring(6));
            }
        }
    }
}
