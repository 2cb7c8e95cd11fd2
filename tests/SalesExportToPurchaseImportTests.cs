/*
 * Tests the sales-bill CSV export plug-in end to end: each test loads it through MEF as the host
 * would, hands Func a bill and then checks the CSV file it writes or the event-log entries it
 * leaves. Bill builds a two-item bill, and ReadRows parses a written file back into cells for
 * comparison. The export lands in an export folder beside the plug-in, or, in a separate
 * AppDomain, in the folder named by a path setting in that domain's configuration file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using CsvHelper;
using InventoryPlusPlugIn;
using InvplusBaseDAL.Enums;
using Xunit;

namespace SalesExportToPurchaseImport.Tests
{
    public class SalesExportToPurchaseImportTests
    {
        static readonly string PluginFolder = Path.GetDirectoryName(typeof(SalesExportToPurchaseImportPlugin).Assembly.Location);

        static IVisualPlugin LoadPlugin()
        {
            var container = new CompositionContainer(new AssemblyCatalog(typeof(SalesExportToPurchaseImportPlugin).Assembly));
            // Single throws unless exactly one export reports ReportBillInv, so a missing or
            // duplicate plug-in fails here.
            return container.GetExportedValues<IVisualPlugin>().Single(p => p.Extention == PluginType.ReportBillInv);
        }

        static List<PrintSales_Bill> Bill(long billno)
        {
            var item = new PrintSales_Bill
            {
                billno = billno, billdt = new DateTime(2026, 3, 4), cust_name = "Ravi Kumar", company_name = "Shree/Traders Ltd",
                item_name = "Paracetamol, 500mg", batch_no = "B1", batch_date = new DateTime(2026, 1, 2), expire_date = new DateTime(2028, 1, 2),
                mrp = 30.5m, rate = 20.25m, qty = 3, qty_free = 1, discount = 2, tax_amt = 0.9m, sec_tax_amt = 0.8m, inter_tax_amt = 0.7m
            };
            // The second item sets only bill number, names, item and quantity, to show how unset
            // fields are written.
            return new List<PrintSales_Bill> { item, new PrintSales_Bill { billno = billno, cust_name = "Ravi Kumar", company_name = "Shree/Traders Ltd", item_name = "Syrup", qty = 1 } };
        }

        static List<string[]> ReadRows(string file)
        {
            var rows = new List<string[]>();
            // Reading the whole text first releases the file before the assertions; CsvParser
            // honours quoting, so "Paracetamol, 500mg" comes back as one cell.
            using (var parser = new CsvParser(new StringReader(File.ReadAllText(file))))
                for (var row = parser.Read(); row != null; row = parser.Read()) rows.Add(row);
            return rows;
        }

        /// <summary>
        /// Expected cells use the current culture, so the assertions hold under whichever culture
        /// the test runs in, as long as the export formats the same way.
        /// </summary>
        static string Text(object value) => Convert.ToString(value, CultureInfo.CurrentCulture);

        [Fact]
        public void HostFindsPluginAndExportsBillBesideDll()
        {
            var plugin = LoadPlugin();
            Assert.Equal("SalesCSVExportforPurcahseImport", plugin.Name);
            var bill = Bill(7);
            // Bill number, customer and company are joined by hyphens, with the space and slash
            // turned into underscores: 7, "Ravi Kumar" and "Shree/Traders Ltd" give
            // 7-Ravi_Kumar-Shree_Traders_Ltd.csv.
            var file = Path.Combine(Path.Combine(PluginFolder, "export\\"), "7-Ravi_Kumar-Shree_Traders_Ltd.csv");
            // Deleting first keeps a file from an earlier run from passing the check.
            File.Delete(file);

            plugin.Func(bill);

            var rows = ReadRows(file);
            // One header row plus one row for each of the two items.
            Assert.Equal(3, rows.Count);
            Assert.Equal(new[] { "Item_Name", "Batch_No", "Batch_Date", "Expire_Date", "mrp", "Landing_Cost", "Qty", "Free_Qty", "Discount",
                "CGST", "SGST", "IGST", "Unit", "bill_no", "bill_dt", "Vendor_Name", "Fld1", "Fld2", "Fld3", "Fld4", "Fld5" }, rows[0]);
            var b = bill[0];
            // Data rows hold 16 cells against 21 headings; Landing_Cost takes rate, Unit stays
            // empty and Vendor_Name takes the customer, not the company.
            Assert.Equal(new[] { b.item_name, b.batch_no, Text(b.batch_date), Text(b.expire_date), Text(b.mrp), Text(b.rate), Text(b.qty),
                Text(b.qty_free), Text(b.discount), Text(b.tax_amt), Text(b.sec_tax_amt), Text(b.inter_tax_amt), "", "7", Text(b.billdt), "Ravi Kumar" }, rows[1]);
            // Unset fields come out empty, except Landing_Cost, which shows 0.
            Assert.Equal(new[] { "Syrup", "", "", "", "", "0", "1", "", "", "", "", "", "", "7", "", "Ravi Kumar" }, rows[2]);
        }

        /// <summary>
        /// Static and capturing nothing, so DoCallBack can run it inside the other domain.
        /// </summary>
        static void ExportBill8() => LoadPlugin().Func(Bill(8));

        [Fact]
        public void PathSettingChoosesTheFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var config = Path.GetTempFileName();
            File.WriteAllText(config, "<configuration><appSettings><add key=\"path\" value=\"" + folder + "\" /></appSettings></configuration>");
            // The new domain reads the temporary configuration file, so the plug-in loaded there
            // sees the path setting.
            var domain = AppDomain.CreateDomain("host", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            domain.DoCallBack(ExportBill8);
            AppDomain.Unload(domain);

            Assert.Equal(3, ReadRows(Path.Combine(folder, "8-Ravi_Kumar-Shree_Traders_Ltd.csv")).Count);
        }

        [Fact]
        public void FailedExportGoesToEventLogAndNullDoesNothing()
        {
            var logFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // Set before the plug-in is loaded, so the event log is kept under a fresh folder and
            // starts empty.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + logFolder);
            var plugin = LoadPlugin();
            var before = Directory.GetFiles(PluginFolder, "*.csv", SearchOption.AllDirectories).Length;

            plugin.Func(null);
            plugin.Func(new List<PrintSales_Bill>());
            plugin.Func(new List<PrintSales_Bill> { new PrintSales_Bill { billno = 9, company_name = "Shree" } });

            // None of the three calls may leave a new CSV file anywhere under the plug-in folder.
            Assert.Equal(before, Directory.GetFiles(PluginFolder, "*.csv", SearchOption.AllDirectories).Length);
            var entries = new EventLog("SalesCSVExportforPurcahseImport").Entries.Cast<EventLogEntry>().ToList();
            Assert.Equal(4, entries.Count);
            Assert.All(entries, e => Assert.Equal("InventoryPlus", e.Source));
            // The first entry carries the same message as indexing an empty list.
            Assert.Equal(Assert.Throws<ArgumentOutOfRangeException>(() => new List<PrintSales_Bill>()[0]).Message, entries[0].Message);
            Assert.Equal(EventLogEntryType.Warning, entries[1].EntryType);
            Assert.Equal(234, entries[1].InstanceId);
        }
    }
}
