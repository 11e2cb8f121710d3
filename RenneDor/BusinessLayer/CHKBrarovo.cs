/*
 * Runs the module's database check. It opens the connection helper and, if at least one of its
 * properties is non-null, shows a wait form, runs the base structure check, registers the yearly
 * SAT summary report and stored procedure, and commits. The steps share one connection object
 * through SqlHelper.CHKConnections, which is set before any of them runs. On any failure it rolls
 * back, closes the wait form and throws a new exception carrying the original message.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using RenneDor;
using RenneDor.Properties;
using NASA.CONSOFT.CoreFoundation;
using NASA.CONSOFT.CoreFoundation.eBook.BusinessLayer;
using NASA.CONSOFT.CoreFoundation.eBook.EntityObjects;
using NASA.CONSOFT.Satelites.Guardata.Core.BusinessLayer;
using NASA.PROCNASA.Clases;
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
namespace RenneDor.BusinessLayer {		
		///<summary>
		///	Clase CHKBrarovo
		///</summary>
		public class CHKBrarovo : CLS_AssemblyStructure {
			///<summary>
			///	Nombre del modulo.
			///</summary>
			public const string m_AssemblyName = "Brarovo";
			///<summary>
			///	Descripcion del modulo.
			///</summary>
			private const string m_AssemblyDescription = "";
			private const string m_DefaultGuardataExe = "Brarovo.exe";
			private const string m_DefaultIntegradorCode = "eIntegradorTrabajadores";
			
			///<summary>
			///	constructor de la clase CHKBrarovo.
			///</summary>
			public CHKBrarovo(){}


			public override string GetAssemblyDescription () {
						return Resources.ProgramDescription;
			}

			public override string GetAssemblyName () { 
						return Resources.ProgramName;
			}
			

			public override string GetAssemblyUrl () {
						return "www.producto-contable.example";
			}

			public override List<CLS_BookStructure> GetDefaultBookStruct () {
						return new List<CLS_BookStructure>();
			}
			
			///<summary>
			///	Ordena la ejecución de todos los metodos para crear la estructura de la base de datos.
			///</summary>
			///<returns>
			///	Int, regresa el resultado de la verificación de la estructura base, o 0.
			///</returns>
			public override int ExecuteAssemblyBookStructure(){
				// Opened here and handed to SqlHelper below; the same object is committed on
				// success and rolled back on failure.
				var Connections = new CLS_CHKConnections();
				int m_ReturnValue = 0;
				try {
					Connections.StartConnectionsAndTransactions();
					// NoVerificar is true only when every public property of the connection object
					// is null after start-up. In that case no step runs, nothing is committed, and
					// the method falls through to return 0.
					bool NoVerificar = Connections.GetType().GetProperties().All(p => p.GetValue(Connections) == null);
					if(!NoVerificar){
						// Set before the base check and the verify steps so that their SqlHelper
						// calls see these connections. The catch block also tests it to decide
						// whether to roll back.
						SqlHelper.CHKConnections = Connections;
						SplashScreenManager.ShowForm(new Form(), typeof(WaitForm1), true, true, false);
						SplashScreenManager.Default.SetWaitFormDescription("Verificando estructuras...");
						// The steps below don't change this value, so it is what the method
						// returns on success.
						m_ReturnValue = base.ExecuteAssemblyBookStructure();
						
						this.fillDefaultDataSource();
						this.verifyDefaultReport();
						this.verifyDefaultSubsets();
						this.verifyDefaultIntegrador();
						this.verifyDefaultStoredProcedures();
						this.verifyDefaultFunctions();
						
						// The steps above may have closed the wait form, so it is shown again
						// before the remaining status messages.
						if(!SplashScreenManager.Default.IsSplashFormVisible){
							SplashScreenManager.Default.ShowWaitForm();
						}
						if(SplashScreenManager.Default.IsSplashFormVisible){
							SplashScreenManager.Default.SetWaitFormDescription("Alterando gComprobanteENC...");
						}
						if(SplashScreenManager.Default.IsSplashFormVisible){
							SplashScreenManager.Default.SetWaitFormDescription("Verificando el menú...");
						}
						this.verifyAuditaNETMenu();
						this.verifyAuditaNETRibbon();
						this.InstallBackgroundImage();
						
						if(SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible){
							SplashScreenManager.CloseForm();
						}
						
						// Commit happens only after every step has finished without throwing.
						Connections.CloseWithCommit();
						return m_ReturnValue;
					}
				}
				catch(Exception ex) {
					if(SqlHelper.CHKConnections != null){
						Connections.CloseWithRollBack();
					}
					if(SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible){
						SplashScreenManager.CloseForm();
					}
					
					// Only the message text is kept, prefixed with the method name, e.g.
					// "ExecuteAssemblyBookStructure: Timeout expired".
					throw new Exception(string.Format("ExecuteAssemblyBookStructure: {0}", ex.Message));
				}
				return m_ReturnValue;
			}
			

			private void InstallBackgroundImage() {

			}


			private void verifyAuditaNETRibbon() {
				
			}
			
			private void verifyAuditaNETMenu() {
				
			}
			
			private void verifyDefaultFunctions() {
				
			}

			/// <summary>
			/// Creates or alters the stored procedure behind GetResumenAnualDetalle: the yearly summary of the SAT header table.
			/// </summary>
			private void verifyDefaultStoredProcedures() {
				string m_GTableName = new NASA.CONSOFT.CoreFoundation.eBOOK.DataLayer.CLS_MAESTRA().GetHeaderTableName("gComprobanteSATENC");
				// The resource script holds the placeholder [GCOMPROBANTESSAT], which is replaced
				// with the real header table name of gComprobanteSATENC. The script then becomes
				// the body of a procedure that takes the year as @ANIO.
				string strSQL = "CREATE OR ALTER PROCEDURE usp_RPT_AuditaNet_ResumenAnual_Detalle @ANIO int AS " + Resources.scr_ResumenAnual.Replace("[GCOMPROBANTESSAT]", m_GTableName);
				SqlHelper.ExecuteNonQuery(strSQL, CONFIG.SystemConnectionString, 900);
			}

			private void verifyDefaultIntegrador() {
				
			}
			
			private void verifyDefaultSubsets() {
				
			}
			
			private void verifyDefaultReport() {
				// Stores the same script as a dynamic report; GetOrCreateResumenAnualDetalle
				// decides whether it is actually saved.
				CLS_gMaestraBAL m_gMaestraBAL = new CLS_gMaestraBAL();
				m_gMaestraBAL.GetOrCreateResumenAnualDetalle();
			}

			private void fillDefaultDataSource() {
				
			}
	}
}
