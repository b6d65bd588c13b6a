/*
 * Loads a TPF file named by the first argument and prints the selected module's name, device ID,
 * module ID and language. It then parses the description file with labels in that language. Every
 * meta bitstream and group parameter gets a byte and bit position from its bit offset, the hex
 * bytes of the third argument are decoded into values, and each group is printed with its
 * parameters' values and enum texts. One ReportManager is shared with the TpfDocument: a false
 * load or a MyException prints its report and returns 1.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Resources;
using System.Xml;
using ExecutionManager;
using FdcmlParser;
using TPFFileParser;

namespace Example
{
    /// <summary>
    /// Example caller: finds the selected module of a TPF file and decodes its record data with a
    /// device description. Usage: Example.exe &lt;tpf&gt; &lt;description&gt; "&lt;hex bytes&gt;"
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            ReportManager manager = new ReportManager();
            // ToString builds its text from this resource table, the same one the tests compare
            // their expected texts against.
            manager.TheResourceManager = new ResourceManager("ExecutionManager.Strings", typeof(ReportManager).Assembly);
            try
            {
                TpfDocument tpf = new TpfDocument();
                tpf.SetReportManager(ref manager);
                // A file that can be read but not used makes this return false, with the reason
                // left in the manager; other faults throw MyException, which is caught below.
                if (!tpf.LoadTpfFile(args[0]))
                {
                    Console.WriteLine(manager.ToString());
                    return 1;
                }

                TpfInstancePath path = new TpfInstancePath();
                tpf.GetSelectedModulePath(ref path);
                string moduleName;
                tpf.GetInstanceName(path, out moduleName);
                string language = tpf.GetSelectedLanguage();
                Console.WriteLine("Module {0}: device ID 0x{1:X}, module ID 0x{2:X}, language {3}",
                    moduleName, tpf.GetDeviceId(path), tpf.GetModuleId(path), language);

                // Set before Initialize, because the label nodes read during parsing are chosen by
                // this culture's lower-cased tag; a file language of de-de picks the German
                // labels.
                DtdParser.theFdcmlFileCulture = new CultureInfo(language);
                XmlDocument description = new XmlDocument();
                description.Load(args[1]);
                Device device = new Device();
                device.Initialize(description.DocumentElement, new XmlNamespaceManager(description.NameTable), args[1], manager);

                ArrayList parameters = new ArrayList(device.MetaBitstreamList);
                foreach (Group group in device.TheGroupList)
                {
                    parameters.AddRange(group.ParameterList);
                }
                foreach (BaseObject parameter in parameters)
                {
                    // Positions must be set before decoding, which otherwise throws
                    // FdcmlErrParameterMap; a bit offset of 13 gives byte 1, bit 5.
                    parameter.TheRecordDataByteOffset = (int)(parameter.TheBitOffset / 8);
                    parameter.TheRecordDataBitOffset = (int)(parameter.TheBitOffset % 8);
                }
                string hex = args[2].Replace(" ", string.Empty);
                byte[] record = new byte[hex.Length / 2];
                for (int i = 0; i < record.Length; i++)
                {
                    record[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
                }
                device.SetValueByRecordData(0, new BitArray(record));

                if (manager.TheWarningState)
                {
                    Console.WriteLine(manager.ToString().TrimEnd());
                }
                foreach (Group group in device.TheGroupList)
                {
                    Console.WriteLine(group.Label);
                    foreach (EnumParameter parameter in group.ParameterList)
                    {
                        string text;
                        // A value with no matching entry returns false and an empty text, so it
                        // prints with nothing after the number.
                        parameter.GetEnumEntryByValue(parameter.TheValue, out text);
                        Console.WriteLine("  {0} = {1} {2}", parameter.TheLabel, parameter.TheValue, text);
                    }
                }
                return 0;
            }
            catch (MyException e)
            {
                manager.SetErrorCode(e.TheErrorCode, e.TheErrorText);
                Console.WriteLine(manager.ToString());
                return 1;
            }
        }
    }
}
