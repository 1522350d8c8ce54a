/*
 * Concatenates each file with a listed extension under the current directory tree into one output
 * file. Each file's text is preceded by a "//FILE:" line holding its full path minus the base
 * directory's path. Gen opens the shared writer, recurses through directories and closes it, so
 * Write must run only inside that call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
namespace Galtanex.MyCodeGen
{
    class CodeGen
    {
        string FileName;
        StreamWriter Stream;
        DirectoryInfo BaseDirectory;
        List<string> Exts;

        public CodeGen(string name)
        {
            FileName=name;
            BaseDirectory = new DirectoryInfo(".");
            Exts = new List<string>(new[]{".cs",".cpp",".c",".inc",".h"});
        }

        public void Gen ()
        {
            Stream = File.CreateText(FileName);
            Gen(BaseDirectory);           
            Stream.Close();
        }

        void Gen (DirectoryInfo directory)
        {
            
            foreach(var file in directory.GetFiles())
            {                              
                // Matching is case-sensitive, so ".CS" is skipped, and the output file is excluded
                // by name in every subfolder.
                if (!Exts.Contains(file.Extension) || file.Name==FileName)
                    continue;
                Write(file);
            }
            foreach(var dir in directory.GetDirectories())
            {               
                // Each directory's own files are written before any of its subdirectories.
                Gen(dir);
            }
        }

        void Write (FileInfo file)
        {
            using(var r = file.OpenText())
            {
                var str = r.ReadToEnd();          
                Stream.WriteLine("//FILE:" + file.FullName.Substring(BaseDirectory.FullName.Length));
                Stream.WriteLine(str);
            }           
        }
    }   
}
