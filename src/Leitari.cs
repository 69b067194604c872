using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Teikningaleit
{
    /// <summary>
    /// No class interface is generated, so COM clients must reach these methods through late
    /// binding.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class Leitari
    {
        Process IExplorerProcess = new Process();

        public Leitari()
        {
        }

        // Main function to call fron other systems
        public void FinnaTeikningu(string svfn, int landnr)
        {
            // This is an exact string match, so a null or any other code does nothing.
            if (svfn == "1400")
            {
                Finna1400(landnr);
            }
        }

        //Find and open drawing in Hafnarfjörður
        private void Finna1400(int landnr)
        {
            //Close IEProcess
            try
            {
                // On the first call this Process has never been started, so CloseMainWindow throws
                // and the catch skips it. On later calls it asks the window from the previous
                // search to close.
                IExplorerProcess.CloseMainWindow();
            }
            catch
            {
                //No need to end open IE process
            }

            try
            {
                /// <summary>
                /// Start new IE process and go to site
                /// </summary>

                string Hafnarfjordurhttp = @"http://map.hafnarfjordur.is:81";
                IExplorerProcess.StartInfo.FileName = "IExplore.exe";
                IExplorerProcess.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized;
                IExplorerProcess.StartInfo.Arguments = Hafnarfjordurhttp;
                IExplorerProcess.Start();
                // The base site is opened minimized and, once its window is up, asked to close
                // before the search URL is started on the same Process object.
                IExplorerProcess.WaitForInputIdle();
                IExplorerProcess.CloseMainWindow();
                /// <summary>
                /// Send search for landnr in search field
                /// </summary>
                string Hafnarfjordurhttpsearch = @"http://map.hafnarfjordur.is:81/drawings/search_drawings.cfm?search_landnr=";

                IExplorerProcess.StartInfo.FileName = "IExplore.exe";
                IExplorerProcess.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
                // The parcel number is appended as plain decimal text. For example, 123456 gives
                // ...search_landnr=123456.
                IExplorerProcess.StartInfo.Arguments = Hafnarfjordurhttpsearch + landnr.ToString();
                IExplorerProcess.Start();

            }
            catch (Exception)
            {
                throw;
            }

        }
    }

}
