using System.Globalization;

namespace FdcmlParser
{
    /// <summary>
    /// Settings shared by the markup readers. The lower-cased IETF tag of theFdcmlFileCulture picks
    /// the label[@xml:lang] that groups, parameters and enum entries read.
    /// </summary>
    public class DtdParser
    {
        public static CultureInfo theFdcmlFileCulture = new CultureInfo("en-US");
    }
}
