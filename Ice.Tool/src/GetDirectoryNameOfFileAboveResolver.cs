/*
 * Recognizes the GetDirectoryNameOfFileAbove prefix in a project path and replaces the expression
 * with the directory of the first matching file found by walking up from the project directory.
 */
using System;
using System.IO;

namespace Ice.Tool
{
    /// <summary>
    /// Resolves paths of the form $([MSBuild]::GetDirectoryNameOfFileAbove($(MSBuildThisFileDirectory), some.file.to.find))\f\i\le\path.cs.
    /// </summary>
    internal static class GetDirectoryNameOfFileAboveResolver
    {
        /// <summary>
        /// ResolverFound is false for any other text, so the caller falls back to plain path
        /// handling; path must not be null.
        /// </summary>
        public static (bool ResolverFound, string ResolvedPath) ResolvePath(string projectDirectory, string path)
        {
            const string resolverStartSequence = "$([MSBuild]::GetDirectoryNameOfFileAbove($(MSBuildThisFileDirectory),";
            if(!path.StartsWith(resolverStartSequence, StringComparison.OrdinalIgnoreCase))
            {
                return (false, null);
            }
            const string resolverEndSequence = "))";
            // The first "))" after the prefix closes the expression, and the file name to find
            // lies between the two.
            var resolverEndSequenceIndex = path.IndexOf(resolverEndSequence, resolverStartSequence.Length);
            if(resolverEndSequenceIndex < 0)
            {
                return (false, null);
            }
            var searchPath = path.Substring(resolverStartSequence.Length, resolverEndSequenceIndex - resolverStartSequence.Length).Trim();
            // The remainder keeps its leading separator and is appended by concatenation. For
            // example, with "x.props" found at C:\r\x.props and remainder "\lib\a.cs", the result
            // is "C:\r\lib\a.cs".
            var resolvedPath = path.Substring(resolverEndSequenceIndex + resolverEndSequence.Length).Trim().Replace('\\', Path.DirectorySeparatorChar);

            var ancestorPath = FindAncestorPath(projectDirectory, searchPath);
            return (true, ancestorPath != null ? Path.GetDirectoryName(ancestorPath) + resolvedPath : resolvedPath);
        }

        private static string FindAncestorPath(string projectDirectory, string searchPath)
        {
            // Walks from the project directory up to the root, where Path.GetDirectoryName returns
            // null and ends the loop.
            for(var directory = projectDirectory; directory != null; directory = Path.GetDirectoryName(directory))
            {
                var filePath = Path.Combine(directory, searchPath);
                if(File.Exists(filePath))
                {
                    return filePath;
                }
            }
            return null;
        }
    }
}
