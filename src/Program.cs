using SusLang;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;

namespace SusLangBuildLoader
{
    static class Program
    {
        static void Main()
        {
            Compiler.Logging.Stream = Console.Out;
            
            // There is no way the assembly is not valid but the compiler decided that there is so this makes it shut up
            if( Assembly.GetAssembly(typeof(Program)) == null)
            {
                Console.WriteLine("Unable to start BuildLoader: Invalid Assembly");
                Environment.Exit(1);
                return;
            }

            var me = File.OpenRead( Process.GetCurrentProcess().MainModule!.FileName);
            // The final 8 bytes are a trailer holding the script's start offset, so reading begins
            // 8 bytes before the end of the executable.
            me.Position = me.Length - 8;

            Span<byte> src = new byte[8];

            me.Read(src);
            var pos = BitConverter.ToInt64(src);

            // The script runs from the stored offset up to the trailer, so its length excludes
            // those last 8 bytes.
            src = new byte[me.Length - pos - 8];

            me.Position = pos;
            me.Read(src);
            me.Dispose();
            
            // The script bytes are decoded as ASCII text before being run.
            Compiler.Execute(Encoding.ASCII.GetString(src));
        }
    }
}
