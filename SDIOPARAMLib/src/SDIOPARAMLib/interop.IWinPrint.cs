/*
 * Declares a printing COM interface whose name comes back as a string the runtime copies and frees
 * with CoTaskMemFree; PrintOnePage copies the rectangle in and back out and reports continuation
 * as an int.
 */
namespace SDIOPARAMLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("3c1424ad-c55e-4bdd-bbf7-8e11d13bde5c"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPrtPrint
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPrintName([MarshalAs(UnmanagedType.LPWStr)] out string pszPrintName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginPrinting([In] int hPrintDC);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PrintOnePage([In] int hPrintDC, [In, Out] ref tagRECT pExposeRect, out int pbContinueWithPrinting);
    }
}
