namespace RenneDor.EntityObjects
{
    /// <summary>
    /// The host's gMaestra record with the customs declaration number (NumeroPedimento) that the month queries add.
    /// Its FieldNames is the host's, so the same column names serve the BAL and the DAL.
    /// </summary>
    public class CLS_gMaestraInfo : NASA.CONSOFT.Satelites.Guardata.Core.EntityObjects.CLS_gMaestraInfo
    {
        public string NumeroPedimento { get; set; }
    }
}
