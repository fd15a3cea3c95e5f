/*
 * Sets up tracing to a log file in the temp folder, then round-trips the input text through
 * SimpleEncrypt/SimpleDecrypt and through the password-based EncryptString/DecryptString, printing
 * each step. It reads the trace file paths before calling Quit.
 */
using System;
using System.IO;
using De.Lantavo.Common;
using De.Lantavo.Common.Crypto;

namespace De.Lantavo.Common.Example
{
    /// <summary>
    /// Runs a few jobs of the library on its own input and prints the results.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // The first command-line argument is used when one is given; otherwise a fixed sample
            // text is used.
            string text = args.Length > 0 ? args[0] : "Print and scan server";

            string traceFile = Path.Combine(Path.GetTempPath(), "De.Lantavo.Common.Example", "trace.log");
            var setting = new LantavoTracerSetting { Tracing = true, TraceLevels = LantavoTraceLevels.All, DirectFlush = true };
            // Init runs before the first TraceInfo call so that every trace below uses this
            // setting and file.
            LantavoTracer.Init(new LantavoTracerCore(setting, traceFile));
            LantavoTracer.TraceInfo("Example started with \"{0}\".", text);

            string obfuscated = LantavoNewToolsPortable.SimpleEncrypt(text);
            Console.WriteLine("ROT13 of \"{0}\": {1}", text, obfuscated);
            Console.WriteLine("Back again: {0}", LantavoNewToolsPortable.SimpleDecrypt(obfuscated));

            string encrypted = LantavoCryptoHelper.EncryptString(text, "example password");
            Console.WriteLine("Encrypted with a password: {0}", encrypted);
            // Decrypting only gives back the input when the same password is used for both calls.
            Console.WriteLine("Decrypted: {0}", LantavoCryptoHelper.DecryptString(encrypted, "example password"));

            LantavoTracer.TraceInfo("Example finished.");
            Console.WriteLine("Trace written to: {0}", string.Join(", ", LantavoTracer.TraceFilePaths));
            LantavoTracer.Quit();
            return 0;
        }
    }
}
