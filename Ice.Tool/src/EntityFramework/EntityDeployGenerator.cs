/*
 * Reads an EDMX file and, for each of three runtime sections (storage, conceptual, mapping),
 * yields either an embeddable resource or an error diagnostic. GenerateResources loads the XML
 * once and calls GenerateResource per section, and CreateResourceStream builds each resource's
 * content only when the compiler requests it.
 */
namespace Ice.Tool.EntityFramework
{
    using Microsoft.CodeAnalysis;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;

    internal static class EntityDeployGenerator
    {
        /// <summary>
        /// This order sets the order of the returned diagnostics and resources, and each extension
        /// names the resource built from the matching section.
        /// </summary>
        private static readonly (string elementName, string extension)[] resourceInfos =
        {
            ("StorageModels", ".ssdl"),
            ("ConceptualModels", ".csdl"),
            ("Mappings", ".msl")
        };

        public static (IEnumerable<Diagnostic> diagnostics, IEnumerable<ResourceDescription> resources) GenerateResources(string edmxFileName)
        {
            List<Diagnostic> diagnostics = new List<Diagnostic>();
            List<ResourceDescription> resources = new List<ResourceDescription>();

            XDocument edmxDocument = XDocument.Load(edmxFileName);
            foreach ((string elementName, string extension) in resourceInfos)
            {
                (Diagnostic diagnostic, ResourceDescription resource) = GenerateResource(edmxDocument, edmxFileName, elementName, extension);
                // Each section yields exactly one of a diagnostic or a resource, so a missing
                // section does not stop the other two.
                if (diagnostic != null)
                {
                    diagnostics.Add(diagnostic);
                }

                if (resource != null)
                {
                    resources.Add(resource);
                }
            }

            return (diagnostics, resources);
        }

        private static (Diagnostic diagnostic, ResourceDescription resource) GenerateResource(XDocument edmxDocument, string edmxFileName, string elementName, string extension)
        {
            XNamespace edmxNamespace = edmxDocument.Root.GetNamespaceOfPrefix("edmx");
            XElement runtimeElement = edmxDocument.Root.Element(edmxNamespace + "Runtime");
            // The null-conditional makes a missing Runtime element report as a missing section
            // instead of throwing.
            XElement resourceElement = runtimeElement?.Element(edmxNamespace + elementName);
            if (resourceElement == null)
            {
                return (CreateMissingElementDiagnostic(elementName, edmxFileName), null);
            }

            // Only the file name is kept, so "Models/Shop.edmx" with ".csdl" becomes "Shop.csdl",
            // and the stream factory captures the section element.
            ResourceDescription resource = new ResourceDescription(Path.GetFileName(Path.ChangeExtension(edmxFileName, extension)), () => CreateResourceStream(resourceElement), isPublic: true);
            return (null, resource);
        }

        private static Stream CreateResourceStream(XElement element)
        {
            // The section's first child element becomes the document root, and First throws if the
            // section has no child elements.
            XDocument resourceDocument = new XDocument(new XDeclaration("1.0", "utf-8", null), element.Elements().First());
            MemoryStream resourceStream = new MemoryStream();
            resourceDocument.Save(resourceStream);
            // Rewinds so the consumer reads from the start rather than from where Save stopped.
            resourceStream.Seek(0, SeekOrigin.Begin);
            return resourceStream;
        }

        private static Diagnostic CreateMissingElementDiagnostic(string elementName, string edmxFileName)
        {
            return Diagnostic.Create("EntityDeploy", string.Empty,
                "Could not find the " + elementName + " node to embed as a resource for input file '" + edmxFileName + "'.",
                DiagnosticSeverity.Error, DiagnosticSeverity.Error, true, 0);
        }
    }
}
