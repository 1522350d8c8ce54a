/*
 * Collects the current directory tree's source files into MYSPECIALFILE.cs in one run.
 */
using System.Runtime.CompilerServices;
namespace Galtanex.MyCodeGen
{
    class Program
    {
        static void Main (string [] args)
        {
            var gen = new CodeGen("MYSPECIALFILE.cs");
            gen.Gen();
        }
    }   
}
