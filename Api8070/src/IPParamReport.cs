/*
 * Declares a COM dispatch interface whose PParamReport callback delivers a channel number with
 * three arrays, plus a delegate with the same signature.
 */
using System;
using System.Runtime.InteropServices;

namespace Api8070
{
    [ComImport()]
    [Guid("5F6948A0-6DCB-4E25-9928-2C0C557CA850")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPParamReport
    {
        /// <summary>
        /// The three arrays arrive by reference as SAFEARRAYs, so their element types and lengths
        /// are set by the COM caller.
        /// </summary>
        [DispId(1)]
        void PParamReport(int channel, ref Array indexArray, ref Array levelsArray, ref Array valuesArray);
    }

    [ComVisible(false)]
    public delegate void IPParamReport_PParamReportEventHandler(int channel, ref Array indexArray, ref Array levelsArray, ref Array valuesArray);
}
