/*
 * Checks that the client's sources and its built assembly agree. The test reads the project file
 * to find the sources left out of the build, then scans every .cs file under src with regular
 * expressions for type and delegate declarations. It asserts that each declaration from an
 * included file names a type that reflection finds in the assembly holding GameServer4X.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Xunit;

namespace MileRa.Tests.Client
{
    public class AssemblyCompletenessTests
    {
        /// <summary>
        /// Only the first namespace in a file is used. The pattern matches the name after the
        /// keyword, so block and file-scoped forms both work.
        /// </summary>
        static readonly Regex Namespace = new Regex(@"^\s*namespace\s+([\w.]+)", RegexOptions.Multiline);
        /// <summary>
        /// Group 1 takes a class, struct, interface or enum name and group 2 takes a delegate name;
        /// only one of them matches at a time, so joining both groups gives the name. For example,
        /// "public sealed partial class Foo" puts Foo in group 1.
        /// </summary>
        static readonly Regex TypeDeclaration = new Regex(
            @"^\s*(?:\[[^\]]*\]\s*)*(?:(?:public|internal|private|protected|static|abstract|sealed|partial|unsafe|new)\s+)*(?:(?:class|struct|interface|enum)\s+(\w+)|delegate\s+[\w<>\[\],. ]+?\s+(\w+)\s*[<(])",
            RegexOptions.Multiline);
        /// <summary>
        /// Comments are stripped before matching so that commented-out declarations are not
        /// counted.
        /// </summary>
        static readonly Regex Comment = new Regex(@"//[^\n]*|/\*.*?\*/", RegexOptions.Singleline);
        static readonly Regex RemovedFile = new Regex(@"<Compile Remove=""src/([^""]+)""");

        // Every type declared in the client's sources is compiled into the MileRa assembly, apart
        // from types declared only in files the project leaves out of the build.
        [Fact]
        public void EveryDeclaredClientTypeIsInTheAssembly()
        {
            string client = Path.Combine(RepositoryRoot(), "MileRa");
            // Paths are made full so that they compare equal to the paths Directory.GetFiles
            // returns for the same files.
            var leftOut = new HashSet<string>(RemovedFile.Matches(File.ReadAllText(Path.Combine(client, "MileRa.csproj")))
                .Select(m => Path.GetFullPath(Path.Combine(client, "src", m.Groups[1].Value))));
            // The generic arity suffix is cut, so List`1 becomes List. A type with no namespace
            // has a null Namespace and yields ".Name", which matches the declared side's form.
            var built = new HashSet<string>(typeof(GameServer4X).Assembly.GetTypes()
                .Select(t => t.Namespace + "." + t.Name.Split('`')[0]));

            // Maps each qualified name to whether any file declaring it is built, so a partial
            // type split across an excluded and an included file counts as built.
            var declared = new Dictionary<string, bool>();
            foreach (string file in Directory.GetFiles(Path.Combine(client, "src"), "*.cs", SearchOption.AllDirectories))
            {
                string text = Comment.Replace(File.ReadAllText(file), "");
                Match ns = Namespace.Match(text);
                foreach (Match type in TypeDeclaration.Matches(text))
                {
                    // For "namespace MileRa.Net" followed by "class Packet", the name is
                    // "MileRa.Net.Packet". A type that appears before the namespace gets only
                    // ".Packet".
                    string name = (ns.Success && ns.Index < type.Index ? ns.Groups[1].Value : "") + "." + type.Groups[1].Value + type.Groups[2].Value;
                    bool inBuild = !leftOut.Contains(Path.GetFullPath(file));
                    declared[name] = declared.TryGetValue(name, out bool seen) ? seen || inBuild : inBuild;
                }
            }

            // A wrong path would give an empty scan and let the next assertion pass vacuously;
            // this count rules that out.
            Assert.True(declared.Count > 1000);
            Assert.Empty(declared.Where(d => d.Value && !built.Contains(d.Key)).Select(d => d.Key));
        }

        /// <summary>
        /// CallerFilePath supplies this file's compile-time path, and the loop climbs parent
        /// folders until one of them contains a MileRa folder.
        /// </summary>
        static string RepositoryRoot([CallerFilePath] string source = "")
        {
            string dir = Path.GetDirectoryName(source);
            while (!Directory.Exists(Path.Combine(dir, "MileRa")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }
}
