/*
 * Wraps a list and a version header into one data contract and saves or loads it as an XML file
 * through LantavoXmlManager. GetXmlFilePath checks the folder and GetXmlHeader stamps a new
 * header. WriteXmlFile and ReadXmlFile call the Serialize and Deserialize methods, trace any
 * serialization failure and turn it into false or null.
 */
namespace De.Lantavo.Common
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Runtime.Serialization;

    public static class LantavoHelperListXml
    {
        /// <summary>
        /// Read once and then written into every header as the reader module name, so each file
        /// names the assembly that produced it.
        /// </summary>
        private static readonly string _AssemblyFullName = typeof(LantavoHelperListXml).Assembly.FullName;

        public static string GetXmlFilePath(string xmlFileDirectory, string xmlFileName)
        {
            var xmlFilePath = Path.Combine(xmlFileDirectory, xmlFileName);
            if (String.IsNullOrEmpty(xmlFileDirectory))
            {
                throw new ArgumentException("The directory path is empty.", "xmlFileDirectory");
            }
            if (String.IsNullOrEmpty(xmlFileName))
            {
                throw new ArgumentException("The file name is empty.", "xmlFileName");
            }

            // Only the folder must exist; whether the file exists is not checked.
            if (!Directory.Exists(xmlFileDirectory))
            {
                throw new DirectoryNotFoundException(
                    LantavoNewToolsPortable.ExceptionFormat(
                        "Directory does not exist: {0}", xmlFileDirectory));
            }

            return xmlFilePath;
        }

        /// <summary>
        /// HeaderVersion always comes from CurrentHeaderVersion, while XmlFile.Version comes from
        /// the caller, and both are formatted in invariant culture. For example, version 3 gives
        /// XmlFile.Version "3" and HeaderVersion "1". CreationDate is local time.
        /// </summary>
        public static LantavoHeader GetXmlHeader(string xmlFileName, int version)
        {
            var xmlHeader = new LantavoHeader();
            xmlHeader.HeaderVersion = LantavoHeader.CurrentHeaderVersion.ToString(CultureInfo.InvariantCulture);
            xmlHeader.CreationDate = DateTime.Now;
            xmlHeader.ReaderModule = new LantavoReaderModule();
            xmlHeader.ReaderModule.Name = _AssemblyFullName;
            xmlHeader.XmlFile.Name = xmlFileName;
            xmlHeader.XmlFile.Version = version.ToString(CultureInfo.InvariantCulture);
            return xmlHeader;
        }

        /// <summary>
        /// Returns null both when the file does not exist and when its content cannot be
        /// deserialized. Only SerializationException is caught, so I/O and other errors still reach
        /// the caller.
        /// </summary>
        public static LantavoHelperListXml<TElement> ReadXmlFile<TElement>(string xmlFilePath)
        {
            try
            {
                var xmlHelperListXml = DeserializeFromXmlFile<TElement>(xmlFilePath);
                return xmlHelperListXml;
            }
            catch (SerializationException se)
            {
                // for backward compatibility for old jobs/servers
                // or outdated/invalid data in XML "cache"
                LantavoTracer.TraceExceptionMessageAndType(se); // error is okay for this

                return null;
            }
        }

        /// <summary>
        /// Returns false only on SerializationException; any other exception is thrown to the
        /// caller.
        /// </summary>
        public static bool WriteXmlFile<TElement>(
            string xmlFilePath, LantavoHeader xmlHeader, List<TElement> list)
        {
            try
            {
                SerializeIntoXmlFile<TElement>(xmlFilePath, xmlHeader, list);
                return true;
            }
            catch (SerializationException se)
            {
                // running e.g. updated client with old server, 
                // so we just can't write the updates
                LantavoTracer.TraceExceptionMessageAndType(se); // error is okay for this

                return false;
            }
        }

        public static void SerializeIntoXmlFile<TElement>(
            string xmlFilePath, LantavoHeader xmlHeader, List<TElement> list)
        {
            var listXml = new LantavoHelperListXml<TElement>(xmlHeader, list);
            LantavoXmlManager.SerializeInto<LantavoHelperListXml<TElement>>(xmlFilePath, listXml);
        }

        public static LantavoHelperListXml<TElement> DeserializeFromXmlFile<TElement>(string xmlFilePath)
        {
            LantavoHelperListXml<TElement> listXml = null;
            // A missing file is not an error here; the result simply stays null.
            if (File.Exists(xmlFilePath))
            {
                listXml = LantavoXmlManager.DeserializeFrom<LantavoHelperListXml<TElement>>(xmlFilePath);
            }
            return listXml;
        }
    }

    /// <summary>
    /// IsReference makes the serializer keep object identity, so an object reached twice in the
    /// graph is written once and then referenced. The constructor is internal, so code outside the
    /// assembly builds instances only through SerializeIntoXmlFile.
    /// </summary>
    [DataContract(Name = "LantavoHelperListXml", IsReference = true)]
    public class LantavoHelperListXml<TElement>
    {
        [DataMember(Order = 0)]
        public LantavoHeader XmlHeader { get; private set; }

        [DataMember(Order = 1)]
        public List<TElement> List { get; private set; }

        internal LantavoHelperListXml(LantavoHeader xmlHeader, List<TElement> list)
        {
            this.XmlHeader = xmlHeader;
            this.List = list;
        }
    }
}
