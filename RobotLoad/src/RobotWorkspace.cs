using System;
using System.Xml;

namespace RobotLoad
{
    /// <summary>
    /// Reads robot workspace files for the main window.
    /// </summary>
    public class RobotWorkspace
    {
        /// <summary>
        /// Loads the workspace file into the given document
        /// </summary>
        /// <param name="path">Workspace file path</param>
        /// <param name="doc">Document that receives the workspace</param>
        /// <returns>The xml-string of the workspace, empty if the file could not be read</returns>
        public String OpenWorkspaceFile(String path, XmlDocument doc)
        {
            try
            {
                doc.Load(path);
                return doc.InnerXml;
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
