/*
 * Static helpers that move objects and XML between memory, streams and files. TrySave and TryLoad
 * handle XElement files and turn any failure into a traced false. SerializeInto and
 * DeserializeFrom use DataContractSerializer and rewrap errors as SerializationException.
 * SecureSerializeInto writes a temporary file, reads it back through DeserializeFrom, moves the
 * current file to a backup and moves the temporary file into place. The EntityToXml and
 * XmlToEntity overloads use XmlSerializer. GetXmlHeader feeds XmlNeedsToBeUpdated, which
 * ReplaceXmlIfNecessary uses to copy a file only when its header version is higher. Shared state
 * is the read-only StandardXmlWriterSettings and the XmlSerializers that EntityToXml keeps.
 */
using System;
using System.Collections.Concurrent;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace De.Lantavo.Common
{
    /// <summary>
    /// This class holds methods for Xml serialization.
    /// </summary>
    public static class LantavoXmlManager
    {
        /// <summary>
        /// The standard <see cref="XmlWriterSettings"/> for serialization.
        /// </summary>
        private static readonly XmlWriterSettings StandardXmlWriterSettings = new XmlWriterSettings
        {
            OmitXmlDeclaration = true,
            Indent = true,
            IndentChars = "  ",
            NewLineOnAttributes = false,
            NewLineHandling = NewLineHandling.Entitize,
            // The writer closes the stream it writes to, so TrySave's file is flushed and
            // released when its writer is disposed.
            CloseOutput = true
        };

        /// <summary>
        /// The <see cref="XmlSerializer"/> built by EntityToXml for each type and its extra types.
        /// </summary>
        private static readonly ConcurrentDictionary<string, XmlSerializer> EntitySerializers = new ConcurrentDictionary<string, XmlSerializer>();

        /// <summary>
        /// Tries to save the specified element to the specified file.
        /// </summary>
        /// <param name="filePath">Path to save to.</param>
        /// <param name="element">Element to be saved.</param>
        /// <returns><c>true</c> on success, <c>false</c> otherwise.</returns>
        public static bool TrySave(string filePath, XElement element)
        {
            // A null element returns false before any stream is opened, so an existing file at
            // filePath stays untouched in that case.
            if (element == null) return false;
            try
            {
                FileStream fileStream = null;
                try
                {
                    // FileMode.Create truncates any existing file as soon as the stream opens,
                    // before anything is written.
                    fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write);
                    using (var xmlWriter = XmlWriter.Create(fileStream, StandardXmlWriterSettings))
                    {
                        // Once the XmlWriter holds the stream, the local is cleared, so the
                        // finally block disposes the stream only when XmlWriter.Create itself
                        // threw.
                        fileStream = null;
                        // Uses StandardXmlWriterSettings: no XML declaration, two-space
                        // indentation, and line breaks in content written as character entities.
                        element.Save(xmlWriter);
                        return true;
                    }
                }
                finally
                {
                    if (fileStream != null) fileStream.Dispose();
                }
            }
            catch (Exception exception)
            {
                // Every exception type is caught here and traced with the path. Callers learn only
                // the false result, never the cause.
                LantavoTracer.TraceException(exception, "while saving file: '" + filePath + "'");
                return false;
            }
        }

        /// <summary>
        /// Tries to load the specified file as an element.
        /// </summary>
        /// <param name="filePath">Path to load from.</param>
        /// <param name="element">Where to store the element on success.</param>
        /// <returns><c>true</c> on success.</returns>
        public static bool TryLoad(string filePath, out XElement element)
        {
            try
            {
                // XElement.Load reads and parses the whole file at once. A missing file, a locked
                // file or malformed XML all end in the catch below.
                element = XElement.Load(filePath);
                return true;
            }
            catch (Exception exception)
            {
                LantavoTracer.TraceException(exception, "while loading file: '" + filePath + "'");
                // On failure the out parameter is set to null, because C# requires it to be
                // assigned on every path.
                element = null;
                return false;
            }
        }

        /// <summary>
        /// Tries to serialize the specified object into the specified file,
        /// then test serialization with a temporary object.
        /// If this is positive, move the original file to the backup location,
        /// then persist the last state by moving the temporary file.
        /// </summary>
        /// <typeparam name="T">The type of the object to serialize.</typeparam>
        /// <param name="filePath">Path to save to.</param>
        /// <param name="backupFilePath">Path to save the backup to.</param>
        /// <param name="objectToSerialize">Object to be serialized.</param>
        /// <param name="knownTypes">The known types to use.</param>
        /// <exception cref="SerializationException">Thrown, if something went wrong.</exception>
        public static void SecureSerializeInto<T>(string filePath, string backupFilePath, T objectToSerialize,
            params Type[] knownTypes)
        {
            // Declared outside the try block so that the verify-and-move stage after it can use
            // the path that was built inside.
            var temporaryFilePath = string.Empty;
            try
            {
                // The temporary file goes into the same directory as the target, so the final
                // File.Move stays within one folder and volume. Example: for C:\cfg\a.xml the
                // temporary file is created in C:\cfg.
                var outputDirectory = Path.GetDirectoryName(filePath);
                // The name returned by LantavoNewTools.GetTempFileName is combined with the
                // target's directory to give the full temporary path.
                temporaryFilePath = Path.Combine(outputDirectory, LantavoNewTools.GetTempFileName());
                using (var fileStream = new FileStream(temporaryFilePath, FileMode.Create, FileAccess.Write))
                {
                    // Known types let DataContractSerializer write derived types that appear in
                    // members declared as base types. Without them such objects fail with
                    // SerializationException.
                    var serializer = new DataContractSerializer(typeof (T), knownTypes);
                    // This writes straight to the stream without StandardXmlWriterSettings, so the
                    // temporary file uses the serializer's default XML layout.
                    serializer.WriteObject(fileStream, objectToSerialize);
                    // Here, we do not need to flush the file stream
                    // because the using ensures that the file stream is
                    // being flushed (this is important!).
                    LantavoTracer.TraceInfo("Successfully serialized instance of " + typeof (T) + " to '" + filePath +
                                        "'");
                }
            }
            catch (ArgumentNullException argumentNullException)
            {
                // Each catch traces the exception and rethrows it wrapped in
                // SerializationException, so callers handle one exception type. The three
                // IOException subclasses are listed before IOException, and ArgumentNullException
                // before ArgumentException, because C# rejects a catch that follows its base type.
                // UnauthorizedAccessException is not in this list and leaves the method unwrapped.
                LantavoTracer.TraceException(argumentNullException);
                throw new SerializationException(argumentNullException.Message, argumentNullException);
            }
            catch (ArgumentException argumentException)
            {
                LantavoTracer.TraceException(argumentException);
                throw new SerializationException(argumentException.Message, argumentException);
            }
            catch (NotSupportedException notSupportedException)
            {
                LantavoTracer.TraceException(notSupportedException);
                throw new SerializationException(notSupportedException.Message, notSupportedException);
            }
            catch (PathTooLongException pathTooLongException)
            {
                LantavoTracer.TraceException(pathTooLongException);
                throw new SerializationException(pathTooLongException.Message, pathTooLongException);
            }
            catch (FileNotFoundException fileNotFoundException)
            {
                LantavoTracer.TraceException(fileNotFoundException);
                throw new SerializationException(fileNotFoundException.Message, fileNotFoundException);
            }
            catch (DirectoryNotFoundException directoryNotFoundException)
            {
                LantavoTracer.TraceException(directoryNotFoundException);
                throw new SerializationException(directoryNotFoundException.Message, directoryNotFoundException);
            }
            catch (IOException ioException)
            {
                LantavoTracer.TraceException(ioException);
                throw new SerializationException(ioException.Message, ioException);
            }
            catch (System.Security.SecurityException securityException)
            {
                LantavoTracer.TraceException(securityException);
                throw new SerializationException(securityException.Message, securityException);
            }
            catch (SerializationException serializationException)
            {
                // Even a SerializationException is wrapped in a new one, so the original becomes
                // the InnerException.
                LantavoTracer.TraceException(serializationException);
                throw new SerializationException(serializationException.Message, serializationException);
            }

            // Test de-serialize the file.
            if (!string.IsNullOrEmpty(temporaryFilePath))
            {
                // A missing temporary file at this point ends in the exception at the bottom of
                // this block.
                if (File.Exists(temporaryFilePath))
                {
                    // DeserializeFrom reads the new file back with the same type and known types,
                    // so a file that cannot be read back never replaces the current one. A read
                    // error arrives as SerializationException from that method; a null result
                    // leads to the exception in the else branch.
                    if (DeserializeFrom<T>(temporaryFilePath, knownTypes) != null)
                    {
                        var success = false;
                        // Try to make a backup, give 10x chance with sleep between each try for waiting to release some locks if necessary.
                        byte attempts = 0;
                        // Retries only on IOException, such as a file held open by another
                        // process. There are up to 10 attempts with a 500 ms pause after each of
                        // the first nine failures, so about 4.5 s of waiting before the tenth
                        // failure throws. UnauthorizedAccessException is not caught and aborts at
                        // once.
                        do
                        {
                            try
                            {
                                // The old backup is deleted first because File.Move throws
                                // IOException when the destination exists. This happens even when
                                // there is no current file to back up, for example on the first
                                // save.
                                if (File.Exists(backupFilePath))
                                {
                                    File.Delete(backupFilePath);
                                }
                                if (File.Exists(filePath))
                                {
                                    // After this move filePath no longer exists until the second
                                    // loop succeeds. If that loop fails, the last good data
                                    // remains only at backupFilePath.
                                    File.Move(filePath, backupFilePath);
                                }
                                // On a retry after a partial pass, the backup may already be gone
                                // and the current file still in place, so the existence checks
                                // make each step safe to repeat.
                                success = true;
                            }
                            catch (IOException ioException)
                            {
                                attempts++;
                                // The counter is a byte; it can reach 10 at most before the throw,
                                // so it cannot overflow.
                                if (attempts >= 10)
                                {
                                    LantavoTracer.TraceError("Could not create the backup of '" + filePath + "' at '" +
                                                         backupFilePath + "'.");
                                    throw new SerializationException(ioException.Message, ioException);
                                }
                                else
                                {
                                    Thread.Sleep(500);
                                }
                            }
                        } while (!success);
                        // Now try to make the data live, give 10x chance with sleep between each try for waiting to release some locks if necessary.
                        success = false;
                        attempts = 0;
                        do
                        {
                            try
                            {
                                // The same retry scheme as the backup loop: 10 attempts, 500 ms
                                // apart. File.Move throws IOException if filePath has been created
                                // again in the meantime, and that also counts as a failed attempt.
                                File.Move(temporaryFilePath, filePath);
                                success = true;
                            }
                            catch (IOException ioException)
                            {
                                attempts++;
                                if (attempts >= 10)
                                {
                                    LantavoTracer.TraceError("Could not move the temporary file '" + temporaryFilePath +
                                                         "' to '" + filePath + "'.");
                                    throw new SerializationException(ioException.Message, ioException);
                                }
                                else
                                {
                                    Thread.Sleep(500);
                                }
                            }
                        } while (!success);
                    }
                    else
                    {
                        // The message text is built by LantavoNewToolsPortable.ExceptionFormat
                        // from the temporary path.
                        throw new SerializationException(
                            LantavoNewToolsPortable.ExceptionFormat(
                                "Could not deserialize the temp object from '" + temporaryFilePath + "' for test."));
                    }
                }
                else
                {
                    throw new SerializationException(
                        string.Format(CultureInfo.InvariantCulture,
                            "Could not serialize to the temporary file path '" + temporaryFilePath + "'."));
                }
            }
            else
            {
                // Signals that no temporary path was available for the write step.
                throw new SerializationException("Could not create a valid temporary file path.");
            }
        }

        /// <summary>
        /// Serializes the specified object into the specified file.
        /// </summary>
        /// <typeparam name="T">The type of the object to serialize.</typeparam>
        /// <param name="filePath">Full path to the file to save to.</param>
        /// <param name="objectToSerialize">Object to be serialized.</param>
        /// <param name="knownTypes">The known types to use.</param>
        /// <exception cref="SerializationException">Thrown, if something went wrong.</exception>
        public static void SerializeInto<T>(String filePath, T objectToSerialize, params Type[] knownTypes)
        {
            // Delegates with StandardXmlWriterSettings, so the file has no XML declaration,
            // two-space indentation and entitized line breaks.
            SerializeInto(filePath, StandardXmlWriterSettings, objectToSerialize, knownTypes);
        }

        /// <summary>
        /// Serializes the specified object into the specified file.
        /// </summary>
        /// <typeparam name="T">The type of the object to serialize.</typeparam>
        /// <param name="filePath">Full path to the file to save to.</param>
        /// <param name="xmlWriterSettings">An instance of <see cref="XmlWriterSettings"/>. This can be null.</param>
        /// <param name="objectToSerialize">Object to be serialized.</param>
        /// <param name="knownTypes">The known types to use.</param>
        /// <exception cref="SerializationException">Thrown, if something went wrong.</exception>
        public static void SerializeInto<T>(String filePath, XmlWriterSettings xmlWriterSettings, T objectToSerialize,
            params Type[] knownTypes)
        {
            try
            {
                // FileMode.Create overwrites the target in place, with no temporary file and no
                // backup as in SecureSerializeInto; a failure while writing can leave a partly
                // written file.
                using (var fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    var serializer = new DataContractSerializer(typeof (T), knownTypes);
                    // With null settings the serializer writes to the raw stream in its default
                    // layout, which the documentation of this parameter allows.
                    if (xmlWriterSettings == null)
                    {
                        serializer.WriteObject(fileStream, objectToSerialize);
                    }
                    else
                    {
                        using (var xmlWriter = XmlWriter.Create(fileStream, xmlWriterSettings))
                        {
                            serializer.WriteObject(xmlWriter, objectToSerialize);
                            // Here, we do not need to flush the file stream explicitly
                            // because the using ensures that the file stream is
                            // being flushed after the xml writer is being flushed
                            // (this is important!)
                        }
                    }
                }
            }
            catch (ArgumentNullException argumentNullException)
            {
                // Same wrapping scheme as SecureSerializeInto: each listed exception is traced,
                // then rethrown as SerializationException with the original as InnerException.
                // Derived types come before their bases so each catch can be reached.
                LantavoTracer.TraceException(argumentNullException);
                throw new SerializationException(argumentNullException.Message, argumentNullException);
            }
            catch (ArgumentException argumentException)
            {
                LantavoTracer.TraceException(argumentException);
                throw new SerializationException(argumentException.Message, argumentException);
            }
            catch (NotSupportedException notSupportedException)
            {
                LantavoTracer.TraceException(notSupportedException);
                throw new SerializationException(notSupportedException.Message, notSupportedException);
            }
            catch (PathTooLongException pathTooLongException)
            {
                LantavoTracer.TraceException(pathTooLongException);
                throw new SerializationException(pathTooLongException.Message, pathTooLongException);
            }
            catch (FileNotFoundException fileNotFoundException)
            {
                LantavoTracer.TraceException(fileNotFoundException);
                throw new SerializationException(fileNotFoundException.Message, fileNotFoundException);
            }
            catch (DirectoryNotFoundException directoryNotFoundException)
            {
                LantavoTracer.TraceException(directoryNotFoundException);
                throw new SerializationException(directoryNotFoundException.Message, directoryNotFoundException);
            }
            catch (IOException ioException)
            {
                LantavoTracer.TraceException(ioException);
                throw new SerializationException(ioException.Message, ioException);
            }
            catch (System.Security.SecurityException securityException)
            {
                LantavoTracer.TraceException(securityException);
                throw new SerializationException(securityException.Message, securityException);
            }
            catch (SerializationException serializationException)
            {
                LantavoTracer.TraceException(serializationException);
                throw new SerializationException(serializationException.Message, serializationException);
            }
        }

        /// <summary>
        /// Deserializes the specified file.
        /// </summary>
        /// <typeparam name="T">The type of the object to deserialize.</typeparam>
        /// <param name="filePath">Full path to the file to deserialize from.</param>
        /// <param name="knownTypes">The known types to use.</param>
        /// <returns>Instance of T.</returns>
        [SuppressMessage("Microsoft.Security.Xml", "CA3053:UseXmlSecureResolver")]
        public static T DeserializeFrom<T>(String filePath, params Type[] knownTypes)
        {
            // The result starts as default(T) and is returned only if no exception was recorded.
            T result = default(T);
            // Exceptions are collected in one variable so that tracing and wrapping happen in a
            // single place after the catch list.
            Exception usedException = null;
            try
            {
                using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    var serializer = new DataContractSerializer(typeof (T), knownTypes);
                    // The cast fails with InvalidCastException if the stored object does not fit
                    // T; that exception is caught below as well.
                    result = (T) serializer.ReadObject(fileStream);
                }
            }
            catch (ArgumentNullException argumentNullException)
            {
                usedException = argumentNullException;
            }
            catch (ArgumentException argumentException)
            {
                usedException = argumentException;
            }
            catch (NotSupportedException notSupportedException)
            {
                usedException = notSupportedException;
            }
            catch (PathTooLongException pathTooLongException)
            {
                usedException = pathTooLongException;
            }
            catch (FileNotFoundException fileNotFoundException)
            {
                usedException = fileNotFoundException;
            }
            catch (DirectoryNotFoundException directoryNotFoundException)
            {
                usedException = directoryNotFoundException;
            }
            catch (IOException ioException)
            {
                usedException = ioException;
            }
            catch (System.Security.SecurityException securityException)
            {
                usedException = securityException;
            }
            catch (UnauthorizedAccessException unauthorizedAccessException)
            {
                // Unlike the serializing methods, this list also catches
                // UnauthorizedAccessException, InvalidCastException and XmlException, so
                // unreadable or malformed files arrive as SerializationException. Exception types
                // not listed pass through unwrapped.
                usedException = unauthorizedAccessException;
            }
            catch (SerializationException serializationException)
            {
                usedException = serializationException;
            }
            catch (InvalidCastException invalidCastException)
            {
                usedException = invalidCastException;
            }
            catch (XmlException xmlException)
            {
                usedException = xmlException;
            }
            // Any recorded exception is traced with the file path and rethrown as
            // SerializationException, with the original as InnerException.
            if (usedException != null)
            {
                LantavoTracer.TraceException(usedException, "FilePath: '" + filePath + "'");
                throw new SerializationException(usedException.Message, usedException);
            }
            // ReadObject can return null, and that null is passed through unchanged;
            // SecureSerializeInto relies on this to reject its test read.
            return result;
        }

        /// <summary>
        /// Serializes an entity into a Xml string.
        /// </summary>
        /// <typeparam name="T">The type of the entity. T should be serializable.</typeparam>
        /// <param name="entity">The entity to serialize.</param>
        /// <param name="extraTypes">An array of <see cref="T:System.Type" />, that can be serialized.</param>
        /// <returns>The serialized entity as an Xml instance.</returns>
        public static string EntityToXml<T>(T entity, params Type[] extraTypes)
        {
            try
            {
                // The same ownership hand-off as in TrySave: the local is cleared once the
                // StreamWriter holds the stream, so finally disposes it only if the StreamWriter
                // could not be created.
                MemoryStream memoryStream = null;
                try
                {
                    memoryStream = new MemoryStream();
                    // UTF-8 without a byte order mark, so the string starts with the XML
                    // declaration and parses back.
                    using (var streamWriter = new StreamWriter(memoryStream, new UTF8Encoding(false)))
                    {
                        memoryStream = null;
                        // An XmlSerializer built with extra types loads a new assembly, so it is
                        // built once for T and extraTypes and kept.
                        var serializerKey = typeof (T).AssemblyQualifiedName + ";" + string.Join(";", Array.ConvertAll(extraTypes ?? Type.EmptyTypes, type => type.AssemblyQualifiedName));
                        var serializer = EntitySerializers.GetOrAdd(serializerKey, key => new XmlSerializer(typeof (T), extraTypes));
                        serializer.Serialize(streamWriter, entity);
                        // The stream length is cast to int, so the output must stay below
                        // int.MaxValue bytes.
                        var count = (int) streamWriter.BaseStream.Length;
                        var arr = new byte[count];
                        // Serializing left the position at the end of the stream; it is moved back
                        // to the start so the bytes can be read out.
                        streamWriter.BaseStream.Seek(0, SeekOrigin.Begin);
                        // Read it from the binary file.
                        streamWriter.BaseStream.Read(arr, 0, count);
                        // The bytes are decoded as UTF-8 to match the encoding of the
                        // StreamWriter.
                        var utf = new UTF8Encoding();
                        return utf.GetString(arr);
                    }
                }
                finally
                {
                    if (memoryStream != null) memoryStream.Dispose();
                }
            }
            catch (Exception exception)
            {
                LantavoTracer.TraceException(exception);
                // Any failure is traced and reported as an empty string instead of an exception,
                // so callers have to check the result rather than catch.
                return string.Empty;
            }
        }

        /// <summary>
        /// Serializes an entity into the <paramref name="xmlStream" />.
        /// </summary>
        /// <typeparam name="T">The type of the entity. T should be serializable.</typeparam>
        /// <param name="entity">The entity to be serialized into <paramref name="xmlStream" />.</param>
        /// <param name="xmlStream">The stream to which the serialized entity should be written.</param>
        /// <param name="serializer">The serializer to be used.</param>
        public static void EntityToXml<T>(T entity, Stream xmlStream, XmlSerializer serializer)
        {
            // Arguments are checked before the try block, so ArgumentNullException reaches the
            // caller without the trace below.
            if (entity == null)
            {
                // ReSharper disable LocalizableElement
                throw new ArgumentNullException(nameof(entity));
                // ReSharper restore LocalizableElement
            }
            if (xmlStream == null)
            {
                // ReSharper disable LocalizableElement
                throw new ArgumentNullException(nameof(xmlStream));
                // ReSharper restore LocalizableElement
            }
            if (serializer == null)
            {
                // ReSharper disable LocalizableElement
                throw new ArgumentNullException(nameof(serializer));
                // ReSharper restore LocalizableElement
            }
            try
            {
                // Only Indent is set; the other defaults stay, so an XML declaration is written,
                // unlike with StandardXmlWriterSettings.
                var settings = new XmlWriterSettings
                {
                    Indent = true
                };
                // With default settings CloseOutput is false, so disposing the writer flushes it
                // but leaves xmlStream open; the caller keeps ownership of the stream.
                using (XmlWriter writer = XmlWriter.Create(xmlStream, settings))
                {
                    // Serialize the type instance.
                    serializer.Serialize(writer, entity);
                }
            }
            catch (Exception ex)
            {
                // The message and type are traced, then throw; rethrows the same exception with
                // its stack trace intact.
                LantavoTracer.TraceExceptionMessageAndType(ex);
                throw;
            }
        }

        /// <summary>
        /// Deserializes an Xml stream into an entity.
        /// </summary>
        /// <typeparam name="T">The type of the entity. T has to be serializable.</typeparam>
        /// <param name="xmlStream">The Xml stream containing the entity.</param>
        /// <param name="serializer">The serializer to be used.</param>
        /// <returns>The entity instance.</returns>
        public static T XmlToEntityV2<T>(Stream xmlStream, XmlSerializer serializer)
        {
            if (xmlStream == null)
            {
                // ReSharper disable LocalizableElement
                throw new ArgumentNullException(nameof(xmlStream));
                // ReSharper restore LocalizableElement
            }
            if (serializer == null)
            {
                // ReSharper disable LocalizableElement
                throw new ArgumentNullException(nameof(serializer));
                // ReSharper restore LocalizableElement
            }
            try
            {
                // With DTD processing prohibited, a document that contains a DOCTYPE makes the
                // reader throw XmlException.
                var settings = new XmlReaderSettings
                {
                    DtdProcessing = DtdProcessing.Prohibit
                };
                // The default CloseInput is false, so disposing the reader leaves xmlStream open
                // for the caller.
                using (XmlReader reader = XmlReader.Create(xmlStream, settings))
                {
                    // XmlSerializer reports malformed input as InvalidOperationException, usually
                    // with the XML error as InnerException. It is traced and rethrown unchanged.
                    return (T) serializer.Deserialize(reader);
                }
            }
            catch (Exception exception)
            {
                LantavoTracer.TraceException(exception);
                throw;
            }
        }

        /// <summary>
        /// Deserializes an Xml stream into an entity.
        /// </summary>
        /// <typeparam name="T">The type of the entity. T has to be serializable.</typeparam>
        /// <param name="xmlStream">The Xml stream containing the entity.</param>
        /// <param name="serializer">The serializer to be used.</param>
        /// <returns>The entity instance.</returns>
        public static T XmlToEntity<T>(Stream xmlStream, XmlSerializer serializer)
        {
            if (xmlStream == null)
            {
                // ReSharper disable LocalizableElement
                throw new ArgumentNullException(nameof(xmlStream));
                // ReSharper restore LocalizableElement
            }
            if (serializer == null)
            {
                // ReSharper disable LocalizableElement
                throw new ArgumentNullException(nameof(serializer));
                // ReSharper restore LocalizableElement
            }
            try
            {
                // This variant uses XmlTextReader over the stream instead of XmlReader.Create; the
                // file overload below calls it.
                using (var textReader = new XmlTextReader(xmlStream))
                {
                    // DTD processing must be set before the first read, which happens inside
                    // Deserialize.
                    textReader.DtdProcessing = DtdProcessing.Prohibit;
                    return (T) serializer.Deserialize(textReader);
                }
            }
            catch (Exception exception)
            {
                LantavoTracer.TraceException(exception);
                throw;
            }
        }

        /// <summary>
        /// Deserializes an Xml file into an entity.
        /// </summary>
        /// <typeparam name="T">The type of the entity. T has to be serializable.</typeparam>
        /// <param name="fileName">The fileName of the xml file containing the entity.</param>
        /// <param name="serializer">The serializer to be used.</param>
        /// <returns>The entity instance.</returns>
        /// <exception cref="SerializationException">Thrown, if something went wrong.</exception>
        public static T XmlToEntity<T>(string fileName, XmlSerializer serializer)
        {
            // A null serializer is checked outside the try block, so that ArgumentNullException is
            // not wrapped in SerializationException.
            if (serializer == null)
            {
                // ReSharper disable LocalizableElement
                throw new ArgumentNullException(nameof(serializer));
                // ReSharper restore LocalizableElement
            }
            try
            {
                // The file is opened read-only and disposed after the stream overload returns or
                // throws.
                using (var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    // The stream overload traces its own failure before rethrowing, so a
                    // deserialize error is traced twice: there and in the catch below.
                    return XmlToEntity<T>(fileStream, serializer);
                }
            }
            catch (ArgumentNullException argumentNullException)
            {
                LantavoTracer.TraceException(argumentNullException);
                throw new SerializationException(argumentNullException.Message, argumentNullException);
            }
            catch (ArgumentException argumentException)
            {
                LantavoTracer.TraceException(argumentException);
                throw new SerializationException(argumentException.Message, argumentException);
            }
            catch (NotSupportedException notSupportedException)
            {
                LantavoTracer.TraceException(notSupportedException);
                throw new SerializationException(notSupportedException.Message, notSupportedException);
            }
            catch (PathTooLongException pathTooLongException)
            {
                LantavoTracer.TraceException(pathTooLongException);
                throw new SerializationException(pathTooLongException.Message, pathTooLongException);
            }
            catch (FileNotFoundException fileNotFoundException)
            {
                LantavoTracer.TraceException(fileNotFoundException);
                throw new SerializationException(fileNotFoundException.Message, fileNotFoundException);
            }
            catch (DirectoryNotFoundException directoryNotFoundException)
            {
                LantavoTracer.TraceException(directoryNotFoundException);
                throw new SerializationException(directoryNotFoundException.Message, directoryNotFoundException);
            }
            catch (IOException ioException)
            {
                LantavoTracer.TraceException(ioException);
                throw new SerializationException(ioException.Message, ioException);
            }
            catch (System.Security.SecurityException securityException)
            {
                LantavoTracer.TraceException(securityException);
                throw new SerializationException(securityException.Message, securityException);
            }
            catch (InvalidOperationException invalidOperationException)
            {
                // InvalidOperationException is XmlSerializer's wrapper for malformed XML or a
                // mismatched root, so bad content arrives as SerializationException.
                // UnauthorizedAccessException is not listed and passes through unwrapped.
                LantavoTracer.TraceException(invalidOperationException);
                throw new SerializationException(invalidOperationException.Message, invalidOperationException);
            }
        }

        /// <summary>
        /// Reads the <see cref="LantavoHeader"/> from the specified xml file.
        /// </summary>
        /// <param name="fullPath">The full path to the file.</param>
        /// <returns>The header; otherwise, <c>null</c>.</returns>
        /// <exception cref="ArgumentException"><paramref name="fullPath"/> is <c>null</c>.</exception>
        [SuppressMessage("Microsoft.Security.Xml", "CA3053:UseXmlSecureResolver")]
        public static LantavoHeader GetXmlHeader(String fullPath)
        {
            // Blank or whitespace paths are rejected with ArgumentException before any file
            // access; this is the only exception the method lets out.
            if (String.IsNullOrWhiteSpace(fullPath)) throw new ArgumentException("String is null, empty or consists only of white-space characters", "fullPath");
            LantavoHeader result = null;
            try
            {
                // The serializer expects LantavoHeader in the same schema namespace that
                // LantavoXmlFile is declared with.
                var serializer = new XmlSerializer(typeof (LantavoHeader), "http://tempuri.org/LantavoXml.xsd");
                // With a null resolver the document resolves no external entities or schemas while
                // loading.
                var doc = new XmlDocument {XmlResolver = null};
                using (var reader = new XmlTextReader(fullPath))
                {
                    reader.DtdProcessing = DtdProcessing.Prohibit;
                    // The whole file is loaded into memory, so the header can be found wherever it
                    // sits in the document.
                    doc.Load(reader);
                }
                var nsmgr = new XmlNamespaceManager(doc.NameTable);
                // The prefix is bound because XPath names without a prefix match only elements in
                // no namespace.
                nsmgr.AddNamespace("ns", "http://tempuri.org/LantavoXml.xsd");
                // The path // picks the first LantavoHeader at any depth in document order. Any
                // failure from a missing element or bad content falls into the catch below.
                using (var reader = new XmlNodeReader(doc.SelectSingleNode("//ns:LantavoHeader", nsmgr)))
                {
                    result = (LantavoHeader) serializer.Deserialize(reader);
                }
            }
            catch (Exception exception)
            {
                // Every exception is traced with the path and swallowed, so unreadable files,
                // missing files and headerless files all yield null.
                LantavoTracer.TraceException(exception,
                    new[] { LantavoTracer.Format("fullPath: '" + fullPath + "'") });
            }
            return result;
        }

        /// <summary>
        /// This method compares the Xml documents of two paths to check the relation of the versions
        /// on the basis of their <see cref="LantavoHeader"/> elements.
        /// </summary>
        /// <param name="newPath"> The path with the new version.</param>
        /// <param name="oldPath"> The path with the old version to update with.</param>
        /// <returns><c>true</c>, if the XML document from <paramref name="oldPath" /> has a lower version than
        /// the XML document from <paramref name="newPath" />.</returns>
        public static bool XmlNeedsToBeUpdated(string newPath, string oldPath)
        {
            // Starts as true, so a target file that does not exist always counts as needing the
            // update.
            var result = true;
            if (File.Exists(oldPath))
            {
                // The new file's header is read only when the old file exists. A missing or
                // unreadable new header throws ArgumentException, which ReplaceXmlIfNecessary
                // catches.
                var newDocHeader = GetXmlHeader(newPath);
                if (newDocHeader == null)
                {
                    LantavoTracer.TraceError("XML file '" + newPath + "' has no readable header");
                    throw new ArgumentException("XML file unreadable", "newPath");
                }
                var oldDocHeader = GetXmlHeader(oldPath);
                // An old file without a readable header leaves the result true, so it will be
                // overwritten.
                if (oldDocHeader != null)
                {
                    // new Version throws ArgumentException for null or single-part strings,
                    // FormatException for non-numeric parts and OverflowException for out-of-range
                    // numbers.
                    var oldVersion = new Version(oldDocHeader.XmlFile.Version);
                    var newVersion = new Version(newDocHeader.XmlFile.Version);
                    // An update is needed only when the old version is strictly lower. Example:
                    // old 2.1 and new 2.0.5 gives false. Old 1.2 and new 1.2.0 gives true, because
                    // the unset build number of 1.2 counts as -1 and sorts below 0.
                    if (oldVersion.CompareTo(newVersion) >= 0) result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Replaces an Xml file with a source folder with a target folder if necessary,
        /// meaning if its version is higher than the versions in the target folder.
        /// </summary>
        /// <param name="xmlName"> The name of the Xml file.</param>
        /// <param name="sourceFolder"> The source folder to look for the Xml file.</param>
        /// <param name="targetFolder"> The target folder to update with, if necessary.</param>
        public static void ReplaceXmlIfNecessary(string xmlName, string sourceFolder, string targetFolder)
        {
            var toReplaceXmlPath = Path.Combine(targetFolder, xmlName);
            var replaceXmlPath = Path.Combine(sourceFolder, xmlName);
            try
            {
                // The source path is passed as the new version and the target path as the old one.
                // The argument order is what decides which file may be overwritten.
                if (XmlNeedsToBeUpdated(replaceXmlPath, toReplaceXmlPath))
                {
                    // The copy overwrites an existing target. It runs only after the version check
                    // has passed, so a target whose version is equal or higher is kept.
                    File.Copy(replaceXmlPath, toReplaceXmlPath, true);
                    LantavoTracer.TraceInfo("Successfully updated '" + xmlName + "'");
                }
            }
            catch (IOException ioException)
            {
                // These four exception types are only traced, and the method returns normally with
                // the target possibly unchanged. ArgumentException also covers the
                // unreadable-header case from XmlNeedsToBeUpdated. FormatException and
                // OverflowException from version parsing are not caught here and reach the caller.
                LantavoTracer.TraceException(ioException);
            }
            catch (NotSupportedException notSupportedException)
            {
                LantavoTracer.TraceException(notSupportedException);
            }
            catch (UnauthorizedAccessException unauthorizedAccessException)
            {
                LantavoTracer.TraceException(unauthorizedAccessException);
            }
            catch (ArgumentException argumentException)
            {
                LantavoTracer.TraceException(argumentException);
            }
        }
    }
}
