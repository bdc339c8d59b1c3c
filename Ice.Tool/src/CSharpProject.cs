/*
 * Loads a .csproj XML document and answers build questions by querying its property and item
 * groups: assembly name, output path, source files, constants, references, signing and
 * entity-deploy items. Every query runs through EnumerateGroupElements. That method takes the
 * top-level groups plus the groups under the selected branch of each root-level Choose, then keeps
 * only groups whose Condition is absent or mentions the current Configuration. Relative paths are
 * resolved against the project directory, and GetDirectoryNameOfFileAbove expressions are handled
 * separately. Configuration and DefinedConstants are read on every call, but the reference
 * resolver is built once and keeps the output path it saw first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Ice.Tool
{
    public class CSharpProject
    {
        /// <summary>
        /// Old-style projects put their elements in the MSBuild namespace while SDK projects use
        /// none. Qualifying names with the root's own default namespace matches both kinds.
        /// </summary>
        private readonly XNamespace projectXmlNamespace;
        private readonly Lazy<ReferenceResolver> lazyReferenceResolver;

        public string Configuration { get; set; } = BuildConfiguration.Release;

        public CSharpProject(string projectFileName)
        {
            ProjectDirectory = Path.GetDirectoryName(projectFileName);
            ProjectFileName = projectFileName;
            ProjectDocument = XDocument.Load(projectFileName);
            projectXmlNamespace = ProjectDocument.Root.GetDefaultNamespace();
            // Lazy, so the output path is evaluated on the first reference lookup and a later
            // Configuration change does not reach the resolver. Hint directories also accumulate
            // in this single instance.
            lazyReferenceResolver = new Lazy<ReferenceResolver>(() => new ReferenceResolver(ProjectDirectory, ResolveOutputPath()));
        }

        /// <summary>
        /// Constants supplied by the caller. They come before the project's own constants and are
        /// the only values that can select a Choose/When branch.
        /// </summary>
        public string[] DefinedConstants { get; set; }

        /// <summary>
        /// Exact, case-sensitive comparison; any other Sdk value, or no attribute, is treated as a
        /// non-SDK project.
        /// </summary>
        public bool IsSdkProject => ProjectDocument.Root.Attribute("Sdk")?.Value == "Microsoft.NET.Sdk";

        public string ProjectDirectory { get; }

        public XDocument ProjectDocument { get; }

        public string ProjectFileName { get; }

        /// <summary>
        /// The first matching AssemblyName element wins. Without one, an SDK project falls back to
        /// the file name ("Foo.csproj" gives "Foo") and a non-SDK project gets null, which Compile
        /// rejects.
        /// </summary>
        public string ResolveAssemblyName()
        {
            var assemblyNameElement = EnumerateGroupElements("PropertyGroup", "AssemblyName").FirstOrDefault();
            if(assemblyNameElement == null)
            {
                if(!IsSdkProject)
                {
                    return null;
                }

                return Path.GetFileNameWithoutExtension(ProjectFileName);
            }
            return assemblyNameElement.Value;
        }

        public string ResolveAssemblyOriginatorKeyFile()
        {
            var assemblyOriginatorKeyFile = EnumerateGroupElements("PropertyGroup", "AssemblyOriginatorKeyFile").FirstOrDefault();
            // Returns null when the property is missing or blank.
            return string.IsNullOrWhiteSpace(assemblyOriginatorKeyFile?.Value) ? null : ResolvePath(assemblyOriginatorKeyFile.Value);
        }

        public IEnumerable<string> ResolveDefinedConstants()
        {
            // Splits on ';' and ',', trims each part and drops MSBuild property references. For
            // example "DEBUG;$(DefineConstants); TRACE" yields DEBUG and TRACE. Duplicates are
            // kept.
            var projectConstants = EnumerateGroupElements("PropertyGroup", "DefineConstants")
                .SelectMany(defineConstantsElement => defineConstantsElement.Value.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                .Select(constant => constant.Trim())
                .Where(constant => constant.Length > 0 && !constant.StartsWith("$("));
            return (DefinedConstants ?? Enumerable.Empty<string>()).Concat(projectConstants);
        }

        public IEnumerable<string> ResolveEntityDeploys()
        {
            return EnumerateGroupElements("ItemGroup", "EntityDeploy").Select(entityDeployElement => ResolvePath(entityDeployElement.Attribute("Include")?.Value));
        }

        public string ResolveOutputPath()
        {
            var outputPathElement = EnumerateGroupElements("PropertyGroup", "OutputPath").FirstOrDefault();
            // Without an OutputPath element the default is bin\Release\ (or bin\Debug\) under the
            // project directory; ResolvePath converts the backslashes.
            return ResolvePath(outputPathElement?.Value ?? $"bin\\{Configuration}\\");
        }

        public string ResolveReference(string include, string hintPath)
        {
            return lazyReferenceResolver.Value.ResolveReference(include, hintPath);
        }

        public IEnumerable<string> ResolveReferences()
        {
            // Deferred iterator; Reference items without an Include are skipped, and the HintPath
            // child is optional.
            foreach(var referenceElement in EnumerateGroupElements("ItemGroup", "Reference"))
            {
                var includeAttribute = referenceElement.Attribute("Include");
                if(includeAttribute != null)
                {
                    var hintPathElement = referenceElement.Element(projectXmlNamespace + "HintPath");
                    yield return ResolveReference(includeAttribute.Value, hintPathElement?.Value);
                }
            }
        }

        public bool ResolveSignAssembly()
        {
            var signAssemblyElement = EnumerateGroupElements("PropertyGroup", "SignAssembly").FirstOrDefault();
            // A missing or unparsable value leaves signAssembly false. bool.TryParse accepts
            // "true" in any letter case.
            _ = bool.TryParse(signAssemblyElement?.Value, out var signAssembly);
            return signAssembly;
        }

        public IEnumerable<string> ResolveSourceFiles()
        {
            // SDK projects start with every .cs file on disk, other projects start empty. Include
            // adds and Remove deletes, in document order, taking each value as a literal relative
            // path with no wildcard expansion. The set ignores case.
            var sourceFiles = ResolveInitialSourceFiles();
            foreach(var compileElement in EnumerateGroupElements("ItemGroup", "Compile"))
            {
                var includeAttribute = compileElement.Attribute("Include");
                if(includeAttribute != null)
                {
                    sourceFiles.Add(includeAttribute.Value);
                    continue;
                }

                var removeAttribute = compileElement.Attribute("Remove");
                if(removeAttribute != null)
                {
                    // Matches only when the text equals a stored relative path, for example
                    // "Sub\File.cs" for a default file on Windows.
                    sourceFiles.Remove(removeAttribute.Value);
                }
            }

            return sourceFiles.Select(sourceFile => ResolvePath(sourceFile));
        }

        private HashSet<string> ResolveInitialSourceFiles()
        {
            if(!IsSdkProject)
            {
                return new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            }

            return new HashSet<string>(GetDefaultSourceFiles(), StringComparer.OrdinalIgnoreCase);
        }

        private IEnumerable<string> GetDefaultSourceFiles()
        {
            // The trailing separator keeps a sibling folder such as "objects" from being excluded
            // along with "obj".
            var objPath = Path.Combine(ProjectDirectory, "obj") + Path.DirectorySeparatorChar;
            return Directory.EnumerateFiles(ProjectDirectory, "*.cs", SearchOption.AllDirectories)
                .Where(sourceFile => !sourceFile.StartsWith(objPath))
                .Select(sourceFile => sourceFile.Substring(ProjectDirectory.Length + 1));
        }

        // Implementation related to evaluating the project file's Choose elements.
        private IEnumerable<XElement> EnumerateGroups(string groupName)
        {
            // Root groups come before Choose groups, and the configuration filter applies to both,
            // so FirstOrDefault callers prefer top-level values.
            return
            (
                from element in EnumerateGroupsFromRoot(groupName).Concat(EnumerateGroupsFromChoose(groupName))
                where IsMatchingConfiguration(element)
                select element
            );
        }

        private IEnumerable<XElement> EnumerateGroupsFromRoot(string groupName)
        {
            return ProjectDocument.Root.Elements(projectXmlNamespace + groupName);
        }

        internal IEnumerable<XElement> EnumerateGroupElements(string groupName, string elementName)
        {
            return
            (
                from groupElement in EnumerateGroups(groupName)
                from element in groupElement.Elements(projectXmlNamespace + elementName)
                select element
            );
        }

        private IEnumerable<XElement> EnumerateGroupsFromChoose(string groupName)
        {
            // Only Choose elements directly under the root are examined.
            return
            (
                from chooseElement in ProjectDocument.Root.Elements(projectXmlNamespace + "Choose")
                from childElement in MatchingChooseChildElements(chooseElement)
                from grandChildElement in childElement.Elements(projectXmlNamespace + groupName)
                select grandChildElement
            );
        }

        // Implementation related to path resolution.
        private string ResolvePath(string path)
        {
            string ResolveFilePath()
            {
                // The local function rewrites the captured path before combining it with the
                // project directory.
                path = path.Replace('\\', Path.DirectorySeparatorChar);
                path = Path.IsPathRooted(path) ? path : Path.Combine(ProjectDirectory, path);
                return Path.GetFullPath(path);
            }

            // Checked first because a GetDirectoryNameOfFileAbove expression is not a file path
            // and cannot be combined as one.
            var (hasPathResolver, resolvedPath) = GetDirectoryNameOfFileAboveResolver.ResolvePath(ProjectDirectory, path);
            return hasPathResolver ? resolvedPath : ResolveFilePath();
        }

        // Imlementation related to filtering by project configuration.
        private bool IsMatchingConfiguration(XElement propertyGroupElement)
        {
            // This simple logic depends on the configuration property group containing only
            // a single item in its Condition attribute.
            var conditionAttribute = propertyGroupElement.Attribute("Condition");
            if(conditionAttribute == null)
            {
                return true;
            }

            // Only Debug and Release are understood, matched by substring, so a Condition such as
            // "'$(Configuration)|$(Platform)'=='Debug|AnyCPU'" is kept when Configuration is
            // Debug. With any other Configuration, every conditioned group is dropped.
            if(BuildConfiguration.IsDebug(Configuration) && conditionAttribute.Value.IndexOf(BuildConfiguration.Debug, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return true;
            }

            if(BuildConfiguration.IsRelease(Configuration) && conditionAttribute.Value.IndexOf(BuildConfiguration.Release, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return true;
            }

            return false;
        }

        private IEnumerable<XElement> MatchingChooseChildElements(XElement chooseElement)
        {
            // The first element matched is yielded. There may a Condition but it's ignored.
            foreach(var chooseChildElement in chooseElement.Elements())
            {
                // Children other than When and Otherwise fall through the switch and are skipped.
                switch(chooseChildElement.Name.LocalName)
                {
                    case "When":
                        {
                            if(WhenConditionMatches(chooseChildElement))
                            {
                                yield return chooseChildElement;
                                yield break;
                            }
                        }
                        break;
                    case "Otherwise":
                        {
                            yield return chooseChildElement;
                            yield break;
                        }
                }
            }
        }

        private bool WhenConditionMatches(XElement whenElement)
        {
            // With no caller constants, no When can match, so the Otherwise branch (if any) is
            // used.
            if(DefinedConstants == null || !DefinedConstants.Any())
            {
                return false;
            }

            var conditionAttribute = whenElement.Attribute("Condition");
            if(conditionAttribute == null)
            {
                return false;
            }

            var condition = conditionAttribute.Value;
            // Only the exact form $(DefineConstants.Contains('NAME')) is recognized, ignoring
            // case. A constant "NET45" matches Condition "$(DefineConstants.Contains('NET45'))",
            // but extra spaces or combined conditions do not.
            return DefinedConstants.Where(constant => string.Equals(condition, $"$(DefineConstants.Contains('{constant}'))", StringComparison.OrdinalIgnoreCase)).Any();
        }
    }
}
