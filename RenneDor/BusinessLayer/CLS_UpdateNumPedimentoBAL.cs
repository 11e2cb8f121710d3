/*
 * Thin business wrapper that forwards pedimento updates and year or voucher queries to
 * CLS_UpdateNumPedimentoDAL. Before every call it copies BookName onto the data object, so the DAL
 * resolves that book's tables.
 */
using RenneDor.DataLayer;
using NASA.CONSOFT.Satelites.Guardata.Core.EntityObjects;
using System.Data;

namespace RenneDor.BusinessLayer
{
    public class CLS_UpdateNumPedimentoBAL
    {
        CLS_UpdateNumPedimentoDAL NumPedimentoDAL;
        /// <summary>
        /// Reads and writes the DAL's own connection string; no separate copy is kept here.
        /// </summary>
        public string ConnectionString
        {
            get { return NumPedimentoDAL.ConnectionString; }
            set { NumPedimentoDAL.ConnectionString = value; }
        }
        public string BookName { get; set; }
        public CLS_UpdateNumPedimentoBAL()
        {
            NumPedimentoDAL = new CLS_UpdateNumPedimentoDAL();
        }
        /// <summary>
        /// Returns 1, or 0 when the update failed. mssg is passed by reference, so any error text set
        /// in the DAL reaches the caller.
        /// </summary>
        public int DataUpdate(string XMLFile, string _Version, string UUID, ref string mssg)
        {
            // Copied on each call, so a BookName changed after construction takes effect from the
            // next call on.
            NumPedimentoDAL.BookName = this.BookName;
            return NumPedimentoDAL.UpdateNumPedimento(XMLFile, _Version, UUID, ref mssg);
        }
        public DataTable GetYear(CLS_gMaestraInfo.FieldNames FieldsMaestra)
        {
            NumPedimentoDAL.BookName = this.BookName;
            return NumPedimentoDAL.GetYear(FieldsMaestra);
        }
        public DataTable GetComprobante(CLS_gMaestraInfo.FieldNames FieldsMaestra, string Year, string Month, bool IsYear)
        {
            NumPedimentoDAL.BookName = this.BookName;
            return NumPedimentoDAL.GetComprobante(FieldsMaestra, Year, Month, IsYear);
        }
    }
}
