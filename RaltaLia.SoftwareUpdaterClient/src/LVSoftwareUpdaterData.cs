/*
 * Keeps the list of program names for which update notices are turned off, and stores it as an XML
 * file under the user's roaming application data folder. GetXmlSettingsFilePath builds that path
 * and creates its folders. LoadXml turns any read failure into null, so a caller can fall back to
 * an empty instance. SaveXml writes the list back and reports failure by throwing. Add and the
 * Data property give the caller a list that never gains the same name twice through Add.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Collections.Generic;

namespace RaltaLia.SoftwareUpdaterClient
{
    /// <summary>
    /// Class that represents the data saved in the XML file for future use.
    /// This class is serialized to the XML file by the SaveXml method and deserialized from the XML file by the LoadXml method
    /// The path of the XML file is defined by a constant in this class
    /// </summary>
    public class LVSoftwareUpdaterData
    {
        #region Public Constants
        /// <summary>
        /// Path where the XML file is located
        /// </summary>
        public const string LVAPPDATAPATH = "\\Zallevia Didactic";
        /// <summary>
        /// Path where the XML file is located
        /// </summary>
        public const string SUDATAPATH = "\\Zallevia Didactic Software Updater";
        /// <summary>
        /// Path where the XML file is located
        /// </summary>
        public const string SUDATAFILENAME = "\\SoftwareUpdaterData.xml";
        #endregion

        #region Private Variables
        /// <summary>
        /// The names whose notices are off. XmlSerializer reaches this list through the public Data
        /// property, not through this private field.
        /// </summary>
        private List<string> data;
        #endregion

        #region Constructor
        /// <summary>
        /// Public constructor for the LVSoftwareUpdaterData class, Necessary for serialization
        /// </summary>
        public LVSoftwareUpdaterData()
        {
            // Starting with an empty list lets Add and Data.Contains work on a new instance before
            // anything is loaded or saved.
            data = new List<string>();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Add the name of the software that does not require to be notified
        /// </summary>
        /// <param name="aData">Name of the software</param>
        public void Add(string aData)
        {
            // List.Contains compares names exactly and is case-sensitive, so "Tool" and "tool"
            // would both be stored.
            if (!data.Contains(aData))
            {
                data.Add(aData);
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Saved data for software that does not require to be notified
        /// </summary>
        public List<string> Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }
        #endregion
        /// <summary>
        /// Load the XML file (if it exists) and return deserialized data
        /// </summary>
        /// <returns>A LVSoftwareUpdaterData containing the registries of data that should not trigger notification</returns>
        public static LVSoftwareUpdaterData LoadXml(string path, Type type)
        {
            TextReader reader = null;
            LVSoftwareUpdaterData settings;

            // Any failure is logged and becomes null: a missing file on first run, a locked file,
            // malformed XML, or a root element that does not match the type.
            try
            {
                // Load XML file;
                reader = new StreamReader(path);

                // Deserialize XML file
                XmlSerializer xmlSerializer = new XmlSerializer(type);
                // The cast expects the type argument to be LVSoftwareUpdaterData or a class
                // derived from it. Any other type makes the cast throw, and the catch below then
                // returns null.
                settings = (LVSoftwareUpdaterData)xmlSerializer.Deserialize(reader);
                reader.Close();
            }
            catch (Exception e)
            {
                if (reader != null)
                    reader.Close();
                Trace.Write("Exception loading setting file : \"" + path + "\" ->\r\n" + e.ToString() + "\r\n");
                return null;
            }

            // Return loaded user settings
            return settings;
        }

        /// <summary>
        /// Serialize all the data passed in argument and save it to the specified path
        /// </summary>
        /// <param name="path">Path where to create the file</param>
        /// <param name="setting">Data that should be saved to the file</param>
        /// <exception cref="Exception">All exceptions are bundled into one packet exnsure a best error response for the caller who still has access to the actual error</exception>
        public static void SaveXml(string path, LVSoftwareUpdaterData setting)
        {
            TextWriter writer = null;
            // An empty prefix mapped to an empty namespace stops the serializer from adding the
            // xsi and xsd namespace declarations to the root element.
            XmlSerializerNamespaces noNamespace = new XmlSerializerNamespaces();
            noNamespace.Add("", "");
            
            try
            {
                // Write settings to XML file
                writer = new StreamWriter(path);
                // The serializer is built from the runtime type, so a derived instance is written
                // with its own members. A null setting throws here and ends up in the catch below.
                XmlSerializer xmlSerializer = new XmlSerializer(setting.GetType());
                xmlSerializer.Serialize(writer, setting, noNamespace);
                writer.Close();
            }
            catch (Exception e)
            {
                if (writer != null)
                    writer.Close();
                Trace.Write("Exception saving setting file : \"" + path + "\" ->\r\n" + e.ToString() + "\r\n");
                // The original exception goes on as InnerException. CheckForUpdateThreadSafe
                // catches this and only logs it.
                throw new Exception("File not saved", e);
            }
        }
    
        /// <summary>
        /// Verify that the necessary path eist to create the XML file and return the path where it should be created or saved to
        /// </summary>
        /// <returns>Path to the XML file</returns>
        public static string GetXmlSettingsFilePath()
        {
            // User Config Path
            string userPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + LVAPPDATAPATH;
            // CreatePath
            if (!Directory.Exists(userPath))
                Directory.CreateDirectory(userPath);

            // Config Path
            userPath += SUDATAPATH;
            // CreatePath
            if (!Directory.Exists(userPath))
                Directory.CreateDirectory(userPath);

            // Return config file path
            userPath += SUDATAFILENAME;
            // Each constant starts with a backslash, so plain concatenation gives
            // ApplicationData\Zallevia Didactic\Zallevia Didactic Software
            // Updater\SoftwareUpdaterData.xml. Both folders exist once this returns, but the file
            // itself may not.
            return userPath;
        }
    }
}
