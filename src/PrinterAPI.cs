/*
 * Holds a container list and a print count from its constructor; HandlePrinted only shows a
 * "Printed!" information box.
 */
using System.Windows.Forms;

namespace iReefer
{
    class PrinterAPI
    {
        string[] ctnrList;
        int count;

        public PrinterAPI(string[] ctnrList, int count = 1)
        {
            this.ctnrList = ctnrList;
            this.count = count;
        }
        void HandlePrinted(int status, object value)
        {
            MessageBox.Show("Printed!", "Information");
        }
    }
}
