/*
 * Writes the rows of a sales bill to a CSV file laid out for a purchase import, as a plugin that
 * MEF exports under the IVisualPlugin contract. The host calls Func with a sequence of bill rows.
 * Func names the file from the first row, picks the output folder, writes a fixed header and then
 * one record per row, and logs any exception to the Windows event log. The plugin offers no view:
 * GetView returns null and its overload with a parameter throws.
 */
using System;
using System.Linq;
using InvplusBaseDAL;
using InventoryPlusPlugIn;
using System.ComponentModel.Composition;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.IO;
using CsvHelper;
using InvplusBaseDAL.Enums;
using System.Configuration;
using System.Reflection;
using System.Diagnostics;

namespace SalesExportToPurchaseImport
{
    [Export(typeof(IVisualPlugin))]
    public class SalesExportToPurchaseImportPlugin : INotifyPropertyChanged, IVisualPlugin
    {

        public string Name
        {
            get { return _Name; }
            set { if (_Name != value) { _Name = value; } }
        }
        string _Name;
        public string Connection
        {
            get { return _Connection; }
            set { if (_Connection != value) { _Connection = value; } }
        }
        string _Connection;

        public event PropertyChangedEventHandler PropertyChanged;

        public string ImagePath
        {
            get { return _ImagePath; }
            set { if (_ImagePath != value) { _ImagePath = value; } }
        }
        string _ImagePath;


        public byte[] image
        {
            get { return null; }
        }

        public PluginType Extention
        {
            get { return PluginType.ReportBillInv; }
        }
        object _param;
        public object param
        {
            get { return _param; }
            set { _param = value; }
        }

        public SalesExportToPurchaseImportPlugin()
        {
            this.Name = "SalesCSVExportforPurcahseImport";
        }

        public void Proc()
        {

        }

        public object GetView()
        {
            return null;
        }

        public object GetView(object paramIn)
        {
            throw new NotSupportedException();
        }
        public int Permission { get => 3; }

        public string GetSafeFilename(string filename)
        {

            // Splitting on each invalid file-name character and rejoining with "_" turns each such
            // character into an underscore, so "12/A.csv" becomes "12_A.csv".
            return string.Join("_", filename.Split(System.IO.Path.GetInvalidFileNameChars()));

        }


        public void Func(dynamic inputStream)
        {
            try
            {

                // Only null is screened here; the file name below still needs a first row.
                if (inputStream == null) { return; }
                // The name comes from the first row alone, with spaces turned into underscores:
                // bill 105, customer "City Stores" and company "Main Depot" give
                // "105-City_Stores-Main_Depot". Other invalid characters are replaced later by
                // GetSafeFilename.
                string filenameString = inputStream[0].billno.ToString() + "-" + inputStream[0].cust_name.Replace(" ", "_") + "-" + (inputStream[0].company_name).Replace(" ", "_");
                filenameString = filenameString + ".csv";

                string path = ConfigurationManager.AppSettings["path"];
                // A missing or empty "path" setting falls back to an export subfolder beside the
                // plugin assembly. The trailing backslash keeps that value a folder.
                if (path == null || path == "")
                {
                    string assemblyFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    path = Path.Combine(assemblyFolder, "export\\");
                }
                // CreateDirectory also creates any missing parent folders.
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
              
                // Only the file name is sanitized; the configured folder is used as given.
                path = Path.Combine(path, GetSafeFilename(filenameString));


                // Passing false overwrites the file, so exporting the same bill again replaces the
                // earlier file.
                using (TextWriter streamwriter = new StreamWriter(path, false))
                {
                    var csv = new CsvWriter(streamwriter);
                    csv.WriteField("Item_Name");
                    csv.WriteField("Batch_No");
                    csv.WriteField("Batch_Date");
                    csv.WriteField("Expire_Date");
                    csv.WriteField("mrp");
                    csv.WriteField("Landing_Cost");
                    csv.WriteField("Qty");
                    csv.WriteField("Free_Qty");
                    csv.WriteField("Discount");
                    csv.WriteField("CGST");
                    csv.WriteField("SGST");
                    csv.WriteField("IGST");
                    csv.WriteField("Unit");
                    csv.WriteField("bill_no");
                    csv.WriteField("bill_dt");
                    csv.WriteField("Vendor_Name");
                    csv.WriteField("Fld1");
                    csv.WriteField("Fld2");
                    csv.WriteField("Fld3");
                    csv.WriteField("Fld4");
                    csv.WriteField("Fld5");
                    csv.NextRecord();
                    foreach (var item in inputStream)
                    {
                        // The fields follow the header order. Landing_Cost takes rate, CGST, SGST
                        // and IGST take the three tax amounts, Unit is written empty, and
                        // Vendor_Name takes the customer name. No values follow for Fld1 to Fld5.
                        csv.WriteField(item.item_name);
                        csv.WriteField(item.batch_no);
                        csv.WriteField(item.batch_date);
                        csv.WriteField(item.expire_date);
                        csv.WriteField(item.mrp);
                        csv.WriteField(item.rate);
                        csv.WriteField(item.qty);
                        csv.WriteField(item.qty_free);
                        csv.WriteField(item.discount);
                        csv.WriteField(item.tax_amt);
                        csv.WriteField(item.sec_tax_amt);
                        csv.WriteField(item.inter_tax_amt);
                        csv.WriteField(string.Empty);
                        csv.WriteField(item.billno);
                        csv.WriteField(item.billdt);
                        csv.WriteField(item.cust_name);
                        csv.NextRecord();
                    }
                    streamwriter.Flush();
                }
                inputStream = null;
            }

            catch (Exception ex)
            {

                // Errors go to the "InventoryPlus" event source, which is registered against a log
                // named after this plugin.
                string sSource = "InventoryPlus";
                string sLog = this.Name;
                string eMsg = ex.Message;


                // Checking for and creating an event source usually needs administrative rights,
                // and an exception thrown here propagates out of Func.
                if (!EventLog.SourceExists(sSource))
                    EventLog.CreateEventSource(sSource, sLog);

                // The message is written twice, once as a default entry and once as a warning with
                // event id 234.
                EventLog.WriteEntry(sSource, eMsg);
                EventLog.WriteEntry(sSource, eMsg, EventLogEntryType.Warning, 234);
            }
        }

    }
}
