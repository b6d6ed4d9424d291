/*
 * Looks up one drug in the DRUG table over OleDb by a script's AUSTR or barcode and maps the first
 * matching row onto a MasterDrug. The lookup reuses the inherited cmdInsert command, clearing its
 * parameters before and after the query. CreateTable and TruncateTable do no database work and
 * return a new DLResponse. Any exception during the lookup is logged and gives null.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using Agent.Models;
using NLog;
namespace Agent.DL
{
    public class MasterDrugStore : ObjectStore
    {
        private static  NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        public MasterDrugStore(string connectionString,string dbfExportFolder) : base(connectionString,dbfExportFolder)
        {
            logger.Debug("init MasterDrugStore");
        }
        public override DLResponse CreateTable()
        {
            DLResponse response = new DLResponse();
            
            return response;
        }

        public override DLResponse TruncateTable()
        {
            DLResponse response = new DLResponse();
          
            return response;
        }
        public MasterDrug FindDrug(Script script)
        {
            logger.Debug("enter  MasterDrugStore.FindDrug");
            MasterDrug masterDrug = null;
            try
            {
                // OleDb binds each ? by position, not by name, so the AddWithValue calls must stay
                // in AUSTR-then-APNCODE order.
                string SQL = "SELECT DRUGID, CODE, DNAME, STRENGTH, AUSTR, APNCODE FROM DRUG WHERE AUSTR = ? OR APNCODE = ?";
                cmdInsert.CommandText = SQL;
                cmdInsert.Parameters.Clear();
                // A missing value is sent as DBNull, which matches no row, so the other value alone decides.
                cmdInsert.Parameters.AddWithValue("@austr", (object)Utility.Toolkit.Trim(script.AUSTR) ?? DBNull.Value);
                cmdInsert.Parameters.AddWithValue("@apncode", (object)Utility.Toolkit.Trim(script.Barcode) ?? DBNull.Value);
                using OleDbDataReader reader = cmdInsert.ExecuteReader();
                // The break after the first row means only one match is mapped; with several
                // matches, the row order the provider returns decides which one is used.
                while (reader.Read())
                {
                    masterDrug = new MasterDrug();

                    // DRUGID is read without a null check, while each other column is set only
                    // when non-null and otherwise keeps its default.
                    masterDrug.ID = reader.GetInt32(0);
                    if (!reader.IsDBNull(1))
                    {
                        masterDrug.DrugCode = reader.GetString(1);
                    }
                    if (!reader.IsDBNull(2))
                    {
                        masterDrug.DrugName = reader.GetString(2);
                    }
                    if (!reader.IsDBNull(3))
                    {
                        masterDrug.Strength = reader.GetString(3);
                    }
                    if (!reader.IsDBNull(4))
                    {
                        masterDrug.AUSTR = reader.GetString(4);
                    }
                    if (!reader.IsDBNull(5))
                    {
                        masterDrug.Barcode = reader.GetString(5);
                    }
                    break;
                }
                reader.Close();
                cmdInsert.Parameters.Clear();

            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                // Null is returned both on error and when no row matches, so callers cannot tell
                // these cases apart.
                masterDrug = null;
            }
            return masterDrug;
        }
    }
}
