/*
 * Opens a store on the connection string in the first argument and prints the drug matching the
 * AUSTR and barcode that follow it.
 */
#:project ../src/Agent.csproj
using Agent.DL;
using Agent.Models;
using NLog;

LogManager.Setup().LoadConfiguration(builder => builder.ForLogger().WriteToConsole());
MasterDrugStore store = new MasterDrugStore(args[0], Environment.CurrentDirectory);
// ElementAtOrDefault turns a missing argument into a null key.
MasterDrug drug = store.FindDrug(new Script { AUSTR = args.ElementAtOrDefault(1), Barcode = args.ElementAtOrDefault(2) });
Console.WriteLine(drug == null ? "No drug found" : $"{drug.ID} {drug.DrugCode} {drug.DrugName} {drug.Strength} {drug.AUSTR} {drug.Barcode}");
