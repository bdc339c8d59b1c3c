/*
 * Builds a project by running "dotnet build" as a child process. Success requires a zero exit code
 * and an expected DLL that exists and whose write time changed during the build. The expected path
 * comes from the project's own output-path and assembly-name resolution.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Ice.Tool
{
    public static class DotNetProjectBuilder
    {
        public static (bool Success, string OutputFileName, string Output) Build(CSharpProject project)
        {
            var outputFileName = Path.Combine(project.ResolveOutputPath(), project.ResolveAssemblyName() + ".dll");
            var outputFile = new FileInfo(outputFileName);
            // DateTime.MinValue stands in for a missing file, so any newly created output counts
            // as changed.
            var outputFileTimestampUtc = outputFile.Exists ? outputFile.LastWriteTimeUtc : DateTime.MinValue;
            using var dotNetCompiler = StartDotNetBuildProcess(project);
            // Standard output is read to the end before waiting, so the child cannot block on a
            // full pipe.
            var output = dotNetCompiler.StandardOutput.ReadToEnd();
            dotNetCompiler.WaitForExit();
            // A fresh FileInfo is created because the first one holds attributes read before the
            // build.
            outputFile = new FileInfo(outputFileName);

            return
            (
                Success: dotNetCompiler.ExitCode == 0 && outputFile.Exists && outputFileTimestampUtc != outputFile.LastWriteTimeUtc,
                OutputFileName: outputFileName,
                Output: output
            );
        }

        private static Process StartDotNetBuildProcess(CSharpProject project)
        {
            var dotNetCompileStartInfo = new ProcessStartInfo
            {
                FileName = "dotnet",
                Arguments = BuildDotNetArguments(project.ProjectFileName),
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
            };
            try
            {
                return Process.Start(dotNetCompileStartInfo);
            }
            catch(Exception exception)
            {
                // Any failure to start the process is rethrown with this message, keeping the
                // original as the inner exception.
                throw new Exception("Unable to find .NET Core SDK to compile the C# project. Please download the latest .NET Core 3.1 SDK from the following page: https://dotnet.microsoft.com/download/dotnet-core", exception);
            }
        }

        private static string BuildDotNetArguments(string projectPath)
        {
            // Always builds Release regardless of project.Configuration; --force makes the restore
            // resolve all dependencies again.
            return $"build \"{projectPath}\" --configuration Release --force";
        }
    }
}
