/*
 * Exercises the client-limit upload bridge against a DataLib built from MFWE_CONNECTION, or from a
 * fixed local connection string when that variable is unset. It saves one file structure and
 * prints every row GetStructureData returns. It then uploads limits for clients 101 and 102 and
 * prints the upload summary and each client's ledger amount.
 */
using System;
using System.Data;
using Bralerio.AppServices.IBridge.JalmeVia.MFWE;
using Bralerio.AppServices.MediatorBridge.JalmeVia.MFWE;
using Bralerio.Shared.DataAccess;

var dataLib = new DataLib(Environment.GetEnvironmentVariable("MFWE_CONNECTION") ?? "Server=127.0.0.1;Database=mfwe;User ID=mfwe;Password=mfwe");
IMFIClientLimitUploadBridge bridge = new MFIClientUploadLimitBridge(dataLib);

var structure = new DataTable();
structure.Columns.Add("StruName"); structure.Columns.Add("ClieColu"); structure.Columns.Add("AmouColu");
structure.Rows.Add("Daily limits", "Client", "Limit");
bridge.SaveFileStructure(structure);
foreach (DataRow row in bridge.GetStructureData().Rows)
    Console.WriteLine($"Structure {row["StruID"]}: {row["StruName"]} (client in {row["ClieColu"]}, amount in {row["AmouColu"]})");

var limits = new DataTable();
limits.Columns.Add("CustRegiID", typeof(int)); limits.Columns.Add("Amount", typeof(decimal));
limits.Rows.Add(101, 50000m); limits.Rows.Add(102, 25000m);
// A ref argument must be definitely assigned, so output starts as null for the bridge to replace.
string output = null;
bridge.SaveClientLimitUploadFile(limits, ref output);
Console.WriteLine("Upload: " + output);
foreach (int client in new[] { 101, 102 })
    Console.WriteLine($"Client {client}: ledger amount {bridge.GetLedgerAmountByCustRegiID(client).Rows[0]["Amount"]}");
