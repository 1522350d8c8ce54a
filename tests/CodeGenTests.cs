/*
 * Runs the MyCodeGen entry point twice over a temporary tree and checks the one file it writes.
 */
using System.IO;
using System.Reflection;
using Xunit;
namespace Galtanex.MyCodeGen.Tests
{
    public class CodeGenTests
    {
        [Fact]
        public void CollectsTheTreeIntoOneFile ()
        {
            var root = Directory.CreateTempSubdirectory().FullName;
            Directory.CreateDirectory(Path.Combine(root, "sub", "deep"));
            File.WriteAllText(Path.Combine(root, "a.cs"), "A");
            File.WriteAllText(Path.Combine(root, "notes.txt"), "N");
            File.WriteAllText(Path.Combine(root, "sub", "b.c"), "B");
            File.WriteAllText(Path.Combine(root, "sub", "deep", "c.h"), "C");
            // MYSPECIALFILE.cs is later read by a relative path, so it resolves inside root.
            Directory.SetCurrentDirectory(root);
            // The second run overwrites the first one's output and does not collect it.
            var main = Assembly.Load("MyCodeGen").EntryPoint;
            main.Invoke(null, new object[] { new string[0] });
            main.Invoke(null, new object[] { new string[0] });
            // notes.txt is absent, and each kept file appears once after a //FILE: header with its
            // root-relative path.
            Assert.Equal("//FILE:/a.cs\nA\n//FILE:/sub/b.c\nB\n//FILE:/sub/deep/c.h\nC\n",
                File.ReadAllText("MYSPECIALFILE.cs"));
        }
    }
}
