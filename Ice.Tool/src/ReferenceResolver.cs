/*
 * Maps assembly reference items to DLL paths. An existing hint path is used directly and its
 * directory is remembered. Otherwise Name.dll is searched for in the running runtime's directory,
 * then the output path, then the remembered hint directories. Because that set grows with each
 * call, a hint-less reference can resolve only through hint paths resolved before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Ice.Tool
{
    internal class ReferenceResolver
    {
        public ReferenceResolver(string projectDirectory, string outputPath)
        {
            ProjectDirectory = projectDirectory;
            OutputPath = outputPath;
            // The directory holding the running runtime's core library serves as the framework
            // directory.
            frameworkDirectory = Path.GetDirectoryName(typeof(string).Assembly.Location);
        }

        public string OutputPath { get; }

        public string ProjectDirectory { get; }

        public string ResolveReference(string include, string hintPath)
        {
            return string.IsNullOrWhiteSpace(hintPath) ? ResolveReferenceWithoutHintPath(include) : ResolveReferenceWithHintPath(include, hintPath);
        }

        private string ResolveReferenceWithHintPath(string include, string hintPath)
        {
            // The hint is taken relative to the project directory, with backslashes converted; a
            // rooted hint replaces the project directory in Path.Combine.
            var referencePath = Path.GetFullPath(Path.Combine(ProjectDirectory, hintPath.Replace('\\', Path.DirectorySeparatorChar)));
            if(!File.Exists(referencePath))
            {
                // A hint path that does not exist falls back to the search by assembly name.
                return ResolveReferenceWithoutHintPath(include);
            }

            var referencePathDirectory = Path.GetDirectoryName(referencePath);
            _ = hintDirectories.Add(referencePathDirectory);
            return referencePath;
        }

        private string ResolveReferenceWithoutHintPath(string include)
        {
            var assemblyFile = ResolveAssemblyName(include);

            var frameworkFilePath = Path.Combine(frameworkDirectory, assemblyFile);
            if(File.Exists(frameworkFilePath))
            {
                return frameworkFilePath;
            }

            var outputFilePath = Path.Combine(OutputPath, assemblyFile);
            if(File.Exists(outputFilePath))
            {
                return outputFilePath;
            }

            foreach(var directory in hintDirectories)
            {
                var hintFilePath = Path.Combine(directory, assemblyFile);
                if(File.Exists(hintFilePath))
                {
                    return hintFilePath;
                }
            }

            // An unresolved reference throws, which stops reference collection for the whole
            // project.
            throw new ArgumentException($"Unable to find {assemblyFile} in the .NET framework, output or previous hint paths.");
        }

        private static string ResolveAssemblyName(string include)
        {
            var assemblyName = new AssemblyName(include);
            return assemblyName.Name + ".dll";
        }

        private readonly string frameworkDirectory;
        /// <summary>
        /// Directories of hint paths that existed, compared without case.
        /// </summary>
        private readonly HashSet<string> hintDirectories = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    }
}
