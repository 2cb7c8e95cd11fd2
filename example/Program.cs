// Stands in for the InventoryPlus host: loads the plug-in through MEF and hands it a sales bill read from a CSV file.
using System;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using CsvHelper;
using InventoryPlusPlugIn;
using InvplusBaseDAL.Enums;
using SalesExportToPurchaseImport;

namespace ExampleHost
{
    class Program
    {
        static void Main(string[] args)
        {
            // The catalog loads every assembly in the program's folder, so the plug-in DLL must be
            // copied there.
            var container = new CompositionContainer(new DirectoryCatalog(AppDomain.CurrentDomain.BaseDirectory));
            // Single throws if no plug-in, or more than one, reports ReportBillInv.
            var plugin = container.GetExportedValues<IVisualPlugin>().Single(p => p.Extention == PluginType.ReportBillInv);
            Console.WriteLine(plugin.Name);

            using (var csv = new CsvReader(new StreamReader(args[0])))
            {
                // Both nulled so a CSV lacking some bill columns is read instead of throwing.
                csv.Configuration.HeaderValidated = null;
                csv.Configuration.MissingFieldFound = null;
                plugin.Func(csv.GetRecords<PrintSales_Bill>().ToList());
            }
        }
    }
}
