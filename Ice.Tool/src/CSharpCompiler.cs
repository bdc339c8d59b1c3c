/*
 * Turns a list of C# source files, references and constants into a library assembly written to
 * OutputPath/AssemblyName.dll, using Roslyn. FromProject fills the settings from a CSharpProject.
 * Compile first checks that the name and output path are set. It then turns each entity-deploy
 * input into manifest resources and stops before compiling if that step reported any error.
 * Otherwise it parses the sources with DefinedConstants as preprocessor symbols, loads each
 * reference from its file path, and applies strong-name signing only when a key file is set.
 * PathToAssembly is assigned only when Compile gets past the resource step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ice.Tool.EntityFramework;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.Emit;
using Microsoft.CodeAnalysis.Text;

namespace Ice.Tool
{
    public class CSharpCompiler
    {
        public List<string> DefinedConstants { get; } = new List<string>();

        public List<string> EntityFrameworkResources { get; } = new List<string>();

        public string AssemblyName { get; set; }

        public string OutputPath { get; set; }

        public string PathToAssembly { get; private set; }

        public string ProjectFileName { get; set; }

        public List<string> References { get; } = new List<string>();

        public List<string> SourceFiles { get; } = new List<string>();

        public string StrongNameKeyFile { get; set; }

        /// <summary>
        /// Throws InvalidOperationException when AssemblyName or OutputPath is blank. The returned
        /// diagnostics list the resource-generation diagnostics first, then the emit diagnostics,
        /// so warnings from both are kept even when the build succeeds.
        /// </summary>
        public (bool Success, IEnumerable<Diagnostic> Diagnostics) Compile()
        {
            if(string.IsNullOrWhiteSpace(AssemblyName))
            {
                throw new InvalidOperationException("The AssemblyName must be specified.");
            }

            if(string.IsNullOrWhiteSpace(OutputPath))
            {
                throw new InvalidOperationException("The OutputPath must be specified.");
            }

            var (resourceExpansionDiagnostics, resources) = BuildResources();
            // An error from any entity-deploy file ends the method here, before the compilation is
            // built or any file is opened, so the output DLL is left untouched.
            if(resourceExpansionDiagnostics.Any(diagnostic => diagnostic.Severity == DiagnosticSeverity.Error))
            {
                return (false, resourceExpansionDiagnostics);
            }

            var compilation = CSharpCompilation.Create
            (
                AssemblyName,
                BuildSyntaxTrees().ToList(),
                BuildReferences().ToList(),
                BuildCompilationOptions()
            );

            PathToAssembly = Path.Combine(OutputPath, AssemblyName + ".dll");
            // FileMode.Create replaces any existing file at this path, and the using declaration
            // keeps the stream open until the method returns.
            using var outputStream = new FileStream(PathToAssembly, FileMode.Create, FileAccess.Write, FileShare.None);
            var emitResult = compilation.Emit(outputStream, win32Resources: BuildWin32Resources(compilation), manifestResources: resources);
            return (emitResult.Success, resourceExpansionDiagnostics.Concat(emitResult.Diagnostics));
        }

        /// <summary>
        /// The core library of the running runtime and the netstandard facade are added before the
        /// project's own references. The facade's null hint path makes the resolver search the
        /// framework directory, the output path, then earlier hint directories. The key file is
        /// read only when SignAssembly parses as true.
        /// </summary>
        public static CSharpCompiler FromProject(CSharpProject project)
        {
            var compiler = new CSharpCompiler
            {
                AssemblyName = project.ResolveAssemblyName(),
                OutputPath = project.ResolveOutputPath(),
                ProjectFileName = project.ProjectFileName
            };

            var shouldSignAssembly = project.ResolveSignAssembly();

            compiler.StrongNameKeyFile = shouldSignAssembly ? project.ResolveAssemblyOriginatorKeyFile() : null;
            compiler.SourceFiles.AddRange(project.ResolveSourceFiles());
            compiler.DefinedConstants.AddRange(project.ResolveDefinedConstants());
            compiler.References.Add(typeof(object).Assembly.Location);
            compiler.References.Add(project.ResolveReference("netstandard", null));
            // References resolve in document order, and a successful hint path is remembered for
            // later hint-less references, so this order affects which files are found.
            compiler.References.AddRange(project.ResolveReferences());
            compiler.EntityFrameworkResources.AddRange(project.ResolveEntityDeploys());
            return compiler;
        }

        private CSharpCompilationOptions BuildCompilationOptions()
        {
            // Always produces a DLL with Release optimization, whatever the project's
            // Configuration property says.
            CSharpCompilationOptions options = new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary, false, optimizationLevel: OptimizationLevel.Release);
            if(!string.IsNullOrWhiteSpace(StrongNameKeyFile))
            {
                // The key file path is given both as the crypto key file and as the strong-name
                // provider's search path.
                options = options
                    .WithCryptoKeyFile(StrongNameKeyFile)
                    .WithStrongNameProvider(new DesktopStrongNameProvider(System.Collections.Immutable.ImmutableArray.Create(StrongNameKeyFile)));
            }
            return options;
        }

        private IEnumerable<MetadataReference> BuildReferences()
        {
            // Deferred query; each file is opened when Compile calls ToList.
            return References.Select(reference => MetadataReference.CreateFromFile(reference));
        }

        private (IEnumerable<Diagnostic> Diagnostics, IEnumerable<ResourceDescription> Resources) BuildResources()
        {
            List<Diagnostic> diagnostics = new List<Diagnostic>();
            List<ResourceDescription> resources = new List<ResourceDescription>();
            foreach(var resource in EntityFrameworkResources)
            {
                // One entity-deploy file may yield several resources and diagnostics. All files
                // are processed before Compile looks for errors, so problems from every file are
                // reported together.
                var (generationDiagnostics, generatedResources) = EntityDeployGenerator.GenerateResources(resource);
                diagnostics.AddRange(generationDiagnostics);
                resources.AddRange(generatedResources);
            }
            return (diagnostics, resources);
        }

        private IEnumerable<SyntaxTree> BuildSyntaxTrees()
        {
            // Each source file is read in full and its path becomes the tree's file path, so
            // diagnostics name the file.
            return SourceFiles.Select(sourceFile => CSharpSyntaxTree.ParseText(SourceText.From(File.ReadAllText(sourceFile)), CSharpParseOptions.Default.WithPreprocessorSymbols(DefinedConstants), sourceFile));
        }

        private Stream BuildWin32Resources(Compilation compilation)
        {
            // Adds a version resource built from the compilation, with no manifest and no icon.
            return compilation.CreateDefaultWin32Resources(true, true, null, null);
        }
    }
}
