/*
 * Checks that the machine's installed printers can be listed, then turns a printer name given by a
 * user into a PrinterSettings for that printer. getPrinterSettings calls CanQueryInstalledPrinters
 * first, so if the spooler can't be reached or no printers are installed, a SystemException stops
 * the call before any name is compared.
 */
using static Clarity.PluginAPI.TaskErrorCodes;
using Cohort.PluginAPI;
using System;
using System.Drawing.Printing;
using Task = Cohort.PluginAPI.Task;

namespace Clarity.TaskPlugInUtility
{
    public class PrinterSettingsUtils
    {

        public static bool CanQueryInstalledPrinters()
        {
            // The catch below also catches the empty-list exception thrown here. Callers therefore
            // see one wrapping message, whose details hold the inner text such as "No installed
            // printers found!".
            try
            {
                var installed = PrinterSettings.InstalledPrinters;
                if (installed == null || installed.Count == 0)
                {
                    throw new SystemException("No installed printers found!");
                }

            }
            catch (Exception e)
            {
                throw new SystemException("Unable to access installed printers. Verify the Clarity Task Tray user has permissions to the print spooler on the machine." +
                    " Details: " + e.Message);
            }
            return true;
        }

        /// <summary>
        /// name must not be null, because it is upper-cased before it is compared.
        /// </summary>
        public static PrinterSettings getPrinterSettings(string name)
        {
            bool found = false;
            string actualName = name;

            if (!CanQueryInstalledPrinters())
            {
                return null;
            }


            // The comparison ignores case, and the loop does not stop at a match, so actualName
            // takes the installed spelling. For example, "hp laser" resolves to an installed "HP
            // Laser".
            foreach (string p in PrinterSettings.InstalledPrinters)
            {
                if (p.ToUpper() == name.ToUpper())
                {
                    actualName = p;
                    found = true;
                }

            }
            if (!found)
            {
                throw new ClarityException("The specified printer: " + name + " was not found on this computer.", ClarityErrorCode.ClarityPrintError, Cohort.PluginAPI.Task.TargetErrorType.System);
            }

            PrinterSettings pInfo = new PrinterSettings { PrinterName = actualName };
            // IsValid confirms that the printer can be used before the settings are returned.
            if (!pInfo.IsValid)
            {
                throw new ClarityException("The specified printer: " + name + " is not valid on this computer.", ClarityErrorCode.ClarityPrintError, Cohort.PluginAPI.Task.TargetErrorType.System);
            }

            return pInfo;
        }

    }
}
