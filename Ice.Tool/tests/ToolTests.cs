/*
 * Tests the project reader, the in-process compiler and the dotnet builder. They run on copies of
 * the example project or on small project files, each in a fresh temporary folder. They check how
 * properties, conditions, includes, removes, references and key paths resolve. They also check
 * that an entity model becomes three resources and that a broken model stops compilation.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Ice.Tool.Tests
{
    public class ToolTests
    {
        /// <summary>
        /// Four levels up from an output folder such as tests/bin/Debug/&lt;framework&gt; is the
        /// folder that holds tests, and example sits there.
        /// </summary>
        private static readonly string ExampleDirectory = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../example"));

        private static string CopyExample()
        {
            var directory = Directory.CreateTempSubdirectory("ice-tool-").FullName;
            foreach(var file in new[] { "Example.csproj", "Hello.cs", "Model.edmx" })
            {
                File.Copy(Path.Combine(ExampleDirectory, file), Path.Combine(directory, file));
            }
            return directory;
        }

        /// <summary>
        /// The default sdk text makes an SDK-style project; passing an empty string writes a bare
        /// Project element, the non-SDK form.
        /// </summary>
        private static CSharpProject WriteProject(string body, string sdk = " Sdk=\"Microsoft.NET.Sdk\"")
        {
            var directory = Directory.CreateTempSubdirectory("ice-tool-").FullName;
            var fileName = Path.Combine(directory, "Sample.csproj");
            File.WriteAllText(fileName, $"<Project{sdk}>{body}</Project>");
            return new CSharpProject(fileName);
        }

        [Fact]
        public void ExampleProjectIsParsed()
        {
            var directory = CopyExample();
            Directory.CreateDirectory(Path.Combine(directory, "obj"));
            // A source file under obj is written so the test can check that SDK globbing leaves it
            // out of ResolveSourceFiles.
            File.WriteAllText(Path.Combine(directory, "obj", "Generated.cs"), "class Generated {}");
            var project = new CSharpProject(Path.Combine(directory, "Example.csproj"));

            Assert.True(project.IsSdkProject);
            Assert.Equal("Ice.Example", project.ResolveAssemblyName());
            // With no configuration set, output resolves to bin/Release with a trailing separator,
            // so Release is the default.
            Assert.Equal(Path.Combine(directory, "bin", "Release") + Path.DirectorySeparatorChar, project.ResolveOutputPath());
            Assert.Equal(new[] { Path.Combine(directory, "Hello.cs") }, project.ResolveSourceFiles());
            Assert.Equal(new[] { Path.Combine(directory, "Model.edmx") }, project.ResolveEntityDeploys());
            Assert.EndsWith("System.Runtime.dll", Assert.Single(project.ResolveReferences()));
        }

        [Fact]
        public void ExampleCompilesWithEntityResources()
        {
            var directory = CopyExample();
            var projectFileName = Path.Combine(directory, "Example.csproj");
            // EDMX is defined in the project file and SIGN comes from DefinedConstants;
            // Flags.Value exists only when both are set, so its presence shows that the two
            // sources are combined.
            File.WriteAllText(projectFileName, File.ReadAllText(projectFileName).Replace("<AssemblyName>", "<DefineConstants>$(DefineConstants);EDMX</DefineConstants><AssemblyName>"));
            File.WriteAllText(Path.Combine(directory, "Flags.cs"), "namespace Ice.Example { public static class Flags {\n#if EDMX && SIGN\npublic const string Value = \"both\";\n#endif\n} }");
            var project = new CSharpProject(projectFileName) { DefinedConstants = new[] { "SIGN" } };
            var compiler = CSharpCompiler.FromProject(project);
            Directory.CreateDirectory(compiler.OutputPath);

            var (success, diagnostics) = compiler.Compile();

            Assert.True(success, string.Join(Environment.NewLine, diagnostics));
            var assembly = Assembly.Load(File.ReadAllBytes(compiler.PathToAssembly));
            // The single .edmx file becomes three embedded resources, one for each of its model
            // sections.
            Assert.Equal(new[] { "Model.csdl", "Model.msl", "Model.ssdl" }, assembly.GetManifestResourceNames().OrderBy(name => name));
            using(var reader = new StreamReader(assembly.GetManifestResourceStream("Model.ssdl")))
            {
                Assert.Contains("ExampleModelStoreContainer", reader.ReadToEnd());
            }
            Assert.Equal("Hello, Ice", assembly.GetType("Ice.Example.Hello").GetMethod("Greet").Invoke(null, new object[] { "Ice" }));
            Assert.Equal("both", assembly.GetType("Ice.Example.Flags").GetField("Value").GetValue(null));
        }

        [Fact]
        public void MissingEdmxSectionStopsCompile()
        {
            var directory = CopyExample();
            var edmxFileName = Path.Combine(directory, "Model.edmx");
            var edmx = File.ReadAllText(edmxFileName);
            // The text is cut before the mappings section and the open Runtime and Edmx elements
            // are closed, so the file stays well-formed XML with only that section gone.
            File.WriteAllText(edmxFileName, edmx.Substring(0, edmx.IndexOf("<edmx:Mappings>")) + "</edmx:Runtime></edmx:Edmx>");
            var compiler = CSharpCompiler.FromProject(new CSharpProject(Path.Combine(directory, "Example.csproj")));

            var (success, diagnostics) = compiler.Compile();

            Assert.False(success);
            Assert.Contains("Mappings", Assert.Single(diagnostics).GetMessage());
            Assert.Null(compiler.PathToAssembly);
            // A compiler with only an assembly name and no project refuses to compile.
            Assert.Throws<InvalidOperationException>(() => new CSharpCompiler { AssemblyName = "A" }.Compile());
        }

        [Fact]
        public void ExampleBuildsWithDotNet()
        {
            var project = new CSharpProject(Path.Combine(CopyExample(), "Example.csproj"));

            var (success, outputFileName, output) = DotNetProjectBuilder.Build(project);

            // The build's output text serves as the failure message when success is false.
            Assert.True(success, output);
            Assert.Equal(Path.Combine(project.ResolveOutputPath(), "Ice.Example.dll"), outputFileName);
        }

        [Fact]
        public void ConfigurationAndChooseSelectGroups()
        {
            var project = WriteProject(
                "<PropertyGroup Condition=\"'$(Configuration)' == 'Debug'\"><OutputPath>out\\debug\\</OutputPath></PropertyGroup>" +
                "<PropertyGroup Condition=\"'$(Configuration)' == 'Release'\"><OutputPath>out\\release\\</OutputPath></PropertyGroup>" +
                "<Choose><When Condition=\"$(DefineConstants.Contains('SIGN'))\"><PropertyGroup><SignAssembly>true</SignAssembly><AssemblyName>Signed</AssemblyName></PropertyGroup></When>" +
                "<Otherwise><PropertyGroup><AssemblyName>Plain</AssemblyName></PropertyGroup></Otherwise></Choose>");

            // With no configuration set, the Release group applies, and Choose falls to Otherwise
            // because SIGN is not defined.
            Assert.EndsWith(Path.Combine("out", "release") + Path.DirectorySeparatorChar, project.ResolveOutputPath());
            Assert.Equal("Plain", project.ResolveAssemblyName());
            Assert.False(project.ResolveSignAssembly());

            // Setting Configuration and DefinedConstants after construction changes what later
            // Resolve calls return.
            project.Configuration = BuildConfiguration.Debug;
            project.DefinedConstants = new[] { "SIGN" };
            Assert.EndsWith(Path.Combine("out", "debug") + Path.DirectorySeparatorChar, project.ResolveOutputPath());
            Assert.Equal("Signed", project.ResolveAssemblyName());
            Assert.True(project.ResolveSignAssembly());
        }

        [Fact]
        public void NonSdkProjectListsOnlyItsItems()
        {
            // The Remove item drops A.cs from the includes, and C.cs is not picked up though it is
            // on disk, because a non-SDK project has no default globs.
            var project = WriteProject("<ItemGroup><Compile Include=\"A.cs\" /><Compile Include=\"B.cs\" /><Compile Remove=\"A.cs\" /></ItemGroup>", string.Empty);
            File.WriteAllText(Path.Combine(project.ProjectDirectory, "C.cs"), string.Empty);

            Assert.False(project.IsSdkProject);
            // Without the SDK defaults there is no assembly name unless the project sets one.
            Assert.Null(project.ResolveAssemblyName());
            Assert.Equal(new[] { Path.Combine(project.ProjectDirectory, "B.cs") }, project.ResolveSourceFiles());
        }

        [Fact]
        public void ReferencesResolveFromHintPathsAndAncestors()
        {
            var project = WriteProject(
                "<PropertyGroup><AssemblyOriginatorKeyFile>$([MSBuild]::GetDirectoryNameOfFileAbove($(MSBuildThisFileDirectory), Sample.csproj))\\key.snk</AssemblyOriginatorKeyFile></PropertyGroup>" +
                "<ItemGroup><Reference Include=\"Lib, Version=1.0.0.0\"><HintPath>libs\\Lib.dll</HintPath></Reference><Reference Include=\"Other\"><HintPath>missing\\Other.dll</HintPath></Reference></ItemGroup>");
            var libs = Directory.CreateDirectory(Path.Combine(project.ProjectDirectory, "libs")).FullName;
            File.WriteAllText(Path.Combine(libs, "Lib.dll"), string.Empty);

            Assert.Equal(Path.Combine(project.ProjectDirectory, "key.snk"), project.ResolveAssemblyOriginatorKeyFile());
            // ToList forces the whole sequence, so the missing hint path of Other is reached and
            // ArgumentException is thrown.
            Assert.Throws<ArgumentException>(() => project.ResolveReferences().ToList());

            File.WriteAllText(Path.Combine(libs, "Other.dll"), string.Empty);
            // Once both files exist, the hint paths resolve relative to the project folder, in the
            // order the items are listed.
            Assert.Equal(new[] { Path.Combine(libs, "Lib.dll"), Path.Combine(libs, "Other.dll") }, project.ResolveReferences());
        }
    }
}
