// Stand-in for the host's books, module structure and reports, on the host database (schema.sql).
using System.Collections;
using System.Collections.Generic;
using System.Data;
using NASA.CONSOFT.CoreFoundation.eBook.DataLayer;
using NASA.CONSOFT.CoreFoundation.eBook.EntityObjects;
using NASA.CONSOFT.CoreFoundation.eBOOK.EntityObjects;
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;

namespace NASA.CONSOFT.CoreFoundation
{
    /// <summary>What the host asks of a module: its names and its structure check.</summary>
    public abstract class CLS_AssemblyStructure
    {
        public abstract string GetAssemblyName();
        public abstract string GetAssemblyDescription();
        public abstract string GetAssemblyUrl();
        public abstract List<CLS_BookStructure> GetDefaultBookStruct();

        /// <summary>The host's own structure check: a plain stand-in that checks nothing and reports success (1).</summary>
        public virtual int ExecuteAssemblyBookStructure() { return 1; }
    }
}

namespace NASA.CONSOFT.CoreFoundation.eBOOK.EntityObjects
{
    /// <summary>A row of the books catalogue (eBooks).</summary>
    public class CLS_BookInfo
    {
        public string HeaderTableName { get; set; } = "";
        public string DetailTableName { get; set; } = "";
    }
}

namespace NASA.CONSOFT.CoreFoundation.eBOOK.DataLayer
{
    /// <summary>Reads the books catalogue: the header and detail tables of a book, by name, ignoring case.</summary>
    public class CLS_MAESTRA
    {
        public string ConnectionString { get; set; } = CONFIG.SystemConnectionString;

        public string GetHeaderTableName(string bookName) { return GetBook(bookName).HeaderTableName; }

        public string GetDetailTableName(string bookName) { return GetBook(bookName).DetailTableName; }

        private CLS_BookInfo GetBook(string bookName)
        {
            var table = SqlHelper.ExecuteDatatable("SELECT HeaderTableName, DetailTableName FROM eBooks WHERE lower(BookName) = lower(@book)",
                ConnectionString, 30, new Hashtable { { "@book", bookName ?? "" } });
            if (table.Rows.Count == 0) return new CLS_BookInfo();
            return new CLS_BookInfo { HeaderTableName = table.Rows[0]["HeaderTableName"] as string ?? "", DetailTableName = table.Rows[0]["DetailTableName"] as string ?? "" };
        }
    }
}

namespace NASA.CONSOFT.CoreFoundation.eBook.EntityObjects
{
    public class CLS_BookStructure
    {
        public string BookName { get; set; }
    }

    public class CLS_ReportInfo
    {
        public enum eReportType { StaticReport, DynamicReport }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public eReportType ReportType { get; set; }
        public string SQLStatement { get; set; }
        /// <summary>Whether a module's check may create or refresh the report; true on a new report.</summary>
        public bool ActualizarPorChk { get; set; } = true;
    }

    public class CLS_ReportQuestionInfo
    {
        public string FilterName { get; set; }
        public string FilterPrompt { get; set; }
        public string FieldType { get; set; }
        public string CompareOperator { get; set; }
        public bool Obligatorio { get; set; }
    }
}

namespace NASA.CONSOFT.CoreFoundation.eBook.DataLayer
{
    /// <summary>The report tables: Reports and their filters, ReportFilters.</summary>
    public class CLS_ReportDAL
    {
        public string ConnectionString { get; set; } = CONFIG.SystemConnectionString;

        public CLS_ReportInfo GetReport(string name)
        {
            var table = SqlHelper.ExecuteDatatable("SELECT Id, Name, Description, ReportType, SQLStatement, ActualizarPorChk FROM Reports WHERE Name = @name",
                ConnectionString, 30, new Hashtable { { "@name", name } });
            if (table.Rows.Count == 0) return null;
            DataRow row = table.Rows[0];
            return new CLS_ReportInfo
            {
                Id = (int)row["Id"], Name = (string)row["Name"], Description = row["Description"] as string,
                ReportType = (CLS_ReportInfo.eReportType)(int)row["ReportType"], SQLStatement = row["SQLStatement"] as string,
                ActualizarPorChk = (bool)row["ActualizarPorChk"]
            };
        }

        /// <summary>Inserts or updates the report, replaces its filters, and returns its id.</summary>
        public int Save(CLS_ReportInfo report, List<CLS_ReportQuestionInfo> filters)
        {
            var values = new Hashtable
            {
                { "@id", report.Id }, { "@name", report.Name }, { "@description", report.Description }, { "@type", (int)report.ReportType },
                { "@sql", report.SQLStatement }, { "@chk", report.ActualizarPorChk }
            };
            report.Id = (int)SqlHelper.ExecuteScalar(report.Id > 0
                ? "UPDATE Reports SET Name = @name, Description = @description, ReportType = @type, SQLStatement = @sql, ActualizarPorChk = @chk WHERE Id = @id RETURNING Id"
                : "INSERT INTO Reports (Name, Description, ReportType, SQLStatement, ActualizarPorChk) VALUES (@name, @description, @type, @sql, @chk) RETURNING Id",
                ConnectionString, 30, values);
            SqlHelper.ExecuteNonQuery("DELETE FROM ReportFilters WHERE ReportId = @id", ConnectionString, 30, new Hashtable { { "@id", report.Id } });
            foreach (var filter in filters)
            {
                SqlHelper.ExecuteNonQuery("INSERT INTO ReportFilters (ReportId, FilterName, FilterPrompt, FieldType, CompareOperator, Obligatorio) VALUES (@id, @name, @prompt, @type, @operator, @required)",
                    ConnectionString, 30, new Hashtable
                    {
                        { "@id", report.Id }, { "@name", filter.FilterName }, { "@prompt", filter.FilterPrompt }, { "@type", filter.FieldType },
                        { "@operator", filter.CompareOperator }, { "@required", filter.Obligatorio }
                    });
            }
            return report.Id;
        }
    }
}

namespace NASA.CONSOFT.CoreFoundation.eBook.BusinessLayer
{
    public class CLS_ReportBAL
    {
        private readonly CLS_ReportDAL reportDAL = new CLS_ReportDAL();

        public CLS_ReportInfo GetReport(string name) { return reportDAL.GetReport(name); }

        public int Save(CLS_ReportInfo report, List<CLS_ReportQuestionInfo> filters) { return reportDAL.Save(report, filters); }
    }
}
