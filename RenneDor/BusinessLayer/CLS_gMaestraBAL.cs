/*
 * Extends the Guardata CLS_gMaestraBAL with monthly voucher queries and the yearly SAT summary
 * report, delegating data access to the RenneDor CLS_gMaestraDAL created in the constructor.
 * GetOrCreateResumenAnualDetalle loads the report definition by name, rewrites its SQL and filter,
 * and saves it when its flag allows. CHKBrarovo calls it during the structure check.
 */
using RenneDor.DataLayer;
using RenneDor.EntityObjects;
using NASA.CONSOFT.CoreFoundation.eBOOK.DataLayer;
using NASA.CONSOFT.CoreFoundation.eBook.BusinessLayer;
using NASA.CONSOFT.CoreFoundation.eBook.DataLayer;
using NASA.CONSOFT.CoreFoundation.eBook.EntityObjects;
using NASA.CONSOFT.Satelites.Guardata.Core.BusinessLayer;
using NASA.CONSOFT.Satelites.Guardata.Core.EntityObjects;
using NASA.PROCNASA.DataAccess;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace RenneDor.BusinessLayer {
		public class CLS_gMaestraBAL : NASA.CONSOFT.Satelites.Guardata.Core.BusinessLayer.CLS_gMaestraBAL {
			
			private RenneDor.DataLayer.CLS_gMaestraDAL m_gMaestraDAL;
			public RenneDor.DataLayer.CLS_gMaestraDAL GMaestraDAL {
				get {
					return m_gMaestraDAL;
				}
				set {
					m_gMaestraDAL = value;
				}
			}
			/// <summary>
			/// Passed to the DAL on every monthly query.
			/// </summary>
			public string Satellite { get; set; }
			public CLS_gMaestraBAL():base () {
					m_gMaestraDAL = new RenneDor.DataLayer.CLS_gMaestraDAL();
			}
			/// <summary>
			/// Origen is a comma-separated list; by default clients, suppliers and payroll receipts
			/// are all included.
			/// </summary>
			public List<RenneDor.EntityObjects.CLS_gMaestraInfo> GetEntityObjectsbyMesAño2Brarovo(string Mes,int Anio, bool IncludeXML, NASA.CONSOFT.Satelites.Guardata.Core.EntityObjects.CLS_gMaestraInfo.FieldNames FieldName, string Origen = "Clientes,Proveedores,Recibos de Nómina") {
				try {
					return this.GMaestraDAL.GetEntityObjectsbyMesAño2Brarovo(Mes,Anio, IncludeXML, FieldName, Origen, Satellite);
				}
				catch(Exception Ex){
					// Rethrows with the message only; the original exception type and stack trace
					// are not kept.
					throw new Exception(Ex.Message);
				}
			}
			public List<RenneDor.EntityObjects.CLS_gMaestraInfo> GetEntityObjectsbyMesAñoBrarovo(string Mes,int Anio, bool IncludeXML, NASA.CONSOFT.Satelites.Guardata.Core.EntityObjects.CLS_gMaestraInfo.FieldNames FieldName, string Origen = "Clientes,Proveedores,Recibos de Nómina") {
				try {
					return this.GMaestraDAL.GetEntityObjectsbyMesAñoBrarovo(Mes, Anio, IncludeXML, FieldName, Origen, Satellite);
				}
				catch(Exception Ex){
					throw new Exception(Ex.Message);
				}
			}
			public int GetOrCreateResumenAnualDetalle() {
				int m_ReturnValue = 0;
				string m_GTableName = new NASA.CONSOFT.CoreFoundation.eBOOK.DataLayer.CLS_MAESTRA().GetHeaderTableName("gComprobanteSATENC");
				string strSQL = RenneDor.Properties.Resources.scr_ResumenAnual.Replace("[GCOMPROBANTESSAT]", m_GTableName);
				CLS_ReportBAL m_ReportBAL = new CLS_ReportBAL();
				string m_ReportName = "AuditaNet_ResumenAnual_Detalle";
				
				// When no report of this name exists, or the one found has no positive Id, a new
				// definition is filled in instead.
				CLS_ReportInfo m_Report = m_ReportBAL.GetReport(m_ReportName);
				if(m_Report == null || m_Report.Id <= 0) {
					m_Report = new CLS_ReportInfo();
				}
				m_Report.Name = m_ReportName;
				m_Report.Description = "Reporte resumen detallado anual de comprobantes descargados del SAT.";
				m_Report.ReportType = CLS_ReportInfo.eReportType.DynamicReport;
				// This is the same script as the stored procedure in CHKBrarovo, with the header
				// table name substituted. Here it is stored as the report's SQL text rather than
				// as a procedure.
				m_Report.SQLStatement = strSQL;
				List<CLS_ReportQuestionInfo> m_Fillters = new List<CLS_ReportQuestionInfo>();

				CLS_ReportQuestionInfo m_ReportQuestionInfo = new CLS_ReportQuestionInfo();
				// The single required filter; its name @ANIO must match the parameter used inside
				// the script.
				m_ReportQuestionInfo.FilterName = "@ANIO";
				m_ReportQuestionInfo.FilterPrompt = "Año";
				m_ReportQuestionInfo.FieldType = "NUMERO";
				m_ReportQuestionInfo.CompareOperator = "=";
				m_ReportQuestionInfo.Obligatorio = true;
				m_Fillters.Add(m_ReportQuestionInfo);

				// Saved only when ActualizarPorChk is set, so a definition with the flag cleared
				// keeps its stored SQL and filters.
				if(m_Report.ActualizarPorChk) {
					m_ReturnValue = m_ReportBAL.Save(m_Report, m_Fillters);
				}
				// A positive Id wins over the Save result, so an existing report with Id 12
				// returns 12. Otherwise the method returns the Save result, or 0 when no save ran.
				if(m_Report.Id > 0) {
					m_ReturnValue = m_Report.Id;
				}
				return m_ReturnValue;
			}

			public DataTable GetResumenAnualDetalle(int Anio) {
				return this.GMaestraDAL.GetResumenAnualDetalle(Anio);
			}
		}
}
