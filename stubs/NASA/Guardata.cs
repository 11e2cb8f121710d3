// Stand-in for the host's gMaestra (the book of stored invoices) and its CFDI readers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using NASA.PROCNASA.GLOBAL;

namespace NASA.CONSOFT.Satelites.Guardata.Core.EntityObjects
{
    /// <summary>One record of the master table (gMaestra).</summary>
    public class CLS_gMaestraInfo
    {
        public int ID { get; set; }
        public int AgrupacionId { get; set; }
        public int Año { get; set; }
        public string Mes { get; set; }
        public bool Cancelado { get; set; }
        public bool CanceladoContabilizado { get; set; }
        public string ClaveNomina { get; set; }
        public DateTime FechaFacturacion { get; set; }
        public DateTime FechaGeneracionPoliza { get; set; }
        public DateTime FechaPago { get; set; }
        public DateTime FechaTimbrado { get; set; }
        public string Folio { get; set; }
        public int IdPDF { get; set; }
        public string Informacion { get; set; }
        public bool IsValid { get; set; }
        public double Iva { get; set; }
        public string Moneda { get; set; }
        public string Origen { get; set; }
        public string PeriodicidadPago { get; set; }
        public bool PolizaGenerada { get; set; }
        public string RazonSocialEmisor { get; set; }
        public string RazonSocialReceptor { get; set; }
        public string RFCEmisor { get; set; }
        public string RFCReceptor { get; set; }
        public string Serie { get; set; }
        public double Subtotal { get; set; }
        public string TipoComprobante { get; set; }
        public double TipoDeCambio { get; set; }
        public string TipoNomina { get; set; }
        public double Total { get; set; }
        public string uuid { get; set; }
        public string XML { get; set; }
        public double ISHPorcentaje { get; set; }
        public double ISHImporte { get; set; }
        public string VersionCFDI { get; set; }
        public string FormaDePago { get; set; }
        public string MetodoDePago { get; set; }
        public string LugarExpedicion { get; set; }
        public string Observaciones1 { get; set; }
        public string Observaciones2 { get; set; }
        public string Observaciones3 { get; set; }
        public string Observaciones4 { get; set; }
        public string Observaciones5 { get; set; }

        /// <summary>The master table's column names; a caller may point any of them at another column.</summary>
        public class FieldNames
        {
            public string ID { get; set; } = "NUM_DOC";
            public string AgrupacionId { get; set; } = "AgrupacionId";
            public string Año { get; set; } = "Año";
            public string Mes { get; set; } = "Mes";
            public string Cancelado { get; set; } = "Cancelado";
            public string CanceladoContabilizado { get; set; } = "CanceladoContabilizado";
            public string ClaveNomina { get; set; } = "ClaveNomina";
            public string FechaFacturacion { get; set; } = "FechaFacturacion";
            public string FechaGeneracionPoliza { get; set; } = "FechaGeneracionPoliza";
            public string FechaPago { get; set; } = "FechaPago";
            public string FechaTimbrado { get; set; } = "FechaTimbrado";
            public string Folio { get; set; } = "Folio";
            public string IdPDF { get; set; } = "IdPDF";
            public string Informacion { get; set; } = "Informacion";
            public string IsValid { get; set; } = "IsValid";
            public string Iva { get; set; } = "Iva";
            public string Moneda { get; set; } = "Moneda";
            public string Origen { get; set; } = "Origen";
            public string PeriodicidadPago { get; set; } = "PeriodicidadPago";
            public string PolizaGenerada { get; set; } = "PolizaGenerada";
            public string RazonSocialEmisor { get; set; } = "RazonSocialEmisor";
            public string RazonSocialReceptor { get; set; } = "RazonSocialReceptor";
            public string RFCEmisor { get; set; } = "RFCEmisor";
            public string RFCReceptor { get; set; } = "RFCReceptor";
            public string Serie { get; set; } = "Serie";
            public string Sucursal { get; set; } = "Sucursal";
            public string Subtotal { get; set; } = "Subtotal";
            public string TipoComprobante { get; set; } = "TipoComprobante";
            public string TipoDeCambio { get; set; } = "TipoDeCambio";
            public string TipoNomina { get; set; } = "TipoNomina";
            public string Total { get; set; } = "Total";
            public string uuid { get; set; } = "UUID";
            public string XML { get; set; } = "XML";
            public string AcuseCancelado { get; set; } = "AcuseCancelado";
            public string Descuento { get; set; } = "Descuento";
            public string ISHPorcentaje { get; set; } = "ISHPorcentaje";
            public string ISHImporte { get; set; } = "ISHImporte";
            public string VersionCFDI { get; set; } = "VersionCFDI";
            public string FormaDePago { get; set; } = "FormaDePago";
            public string MetodoDePago { get; set; } = "MetodoDePago";
            public string MontoPago { get; set; } = "MontoPago";
            public string LugarExpedicion { get; set; } = "LugarExpedicion";
            public string Observaciones1 { get; set; } = "Observaciones1";
            public string Observaciones2 { get; set; } = "Observaciones2";
            public string Observaciones3 { get; set; } = "Observaciones3";
            public string Observaciones4 { get; set; } = "Observaciones4";
            public string Observaciones5 { get; set; } = "Observaciones5";
        }
    }
}

namespace NASA.CONSOFT.Satelites.Guardata.Core.DataLayer
{
    public class CLS_gMaestraDAL
    {
        /// <summary>The book whose header table the queries read; the master book by default.</summary>
        public string BookName { get; set; } = "GMAESTRA";
        public string ConnectionString { get; set; } = CONFIG.SystemConnectionString;
    }
}

namespace NASA.CONSOFT.Satelites.Guardata.Core.BusinessLayer
{
    public class CLS_gMaestraBAL { }
}

namespace NASA.CONSOFT.Satelites.Guardata.Core.EntityObjects.cfdv3_3
{
    /// <summary>A CFDI 3.3 read for its concepts and their customs entries.</summary>
    public class Comprobante
    {
        internal static readonly XNamespace Cfdi = "http://www.sat.gob.mx/cfd/3";

        public List<ComprobanteConcepto> Conceptos { get; set; } = new List<ComprobanteConcepto>();

        public static Comprobante LoadFromFile(string fileName)
        {
            return new Comprobante
            {
                Conceptos = XDocument.Load(fileName).Descendants(Cfdi + "Concepto").Select(c => new ComprobanteConcepto
                {
                    NoIdentificacion = (string)c.Attribute("NoIdentificacion"),
                    InformacionAduanera = c.Elements(Cfdi + "InformacionAduanera")
                        .Select(a => new ComprobanteConceptoInformacionAduanera { NumeroPedimento = (string)a.Attribute("NumeroPedimento") }).ToList()
                }).ToList()
            };
        }
    }

    public class ComprobanteConcepto
    {
        public string NoIdentificacion { get; set; }
        public List<ComprobanteConceptoInformacionAduanera> InformacionAduanera { get; set; } = new List<ComprobanteConceptoInformacionAduanera>();
    }

    public class ComprobanteConceptoInformacionAduanera
    {
        public string NumeroPedimento { get; set; }
    }
}

namespace NASA.CONSOFT.Satelites.Guardata.Core.EntityObjects.cfdv3_2
{
    /// <summary>A CFDI 3.2 read for its concepts and their customs entries.</summary>
    public class Comprobante
    {
        public List<ComprobanteConcepto> Conceptos { get; set; } = new List<ComprobanteConcepto>();

        public static Comprobante LoadFromFile(string fileName)
        {
            var cfdi = cfdv3_3.Comprobante.Cfdi;
            return new Comprobante
            {
                Conceptos = XDocument.Load(fileName).Descendants(cfdi + "Concepto").Select(c => new ComprobanteConcepto
                {
                    noIdentificacion = (string)c.Attribute("noIdentificacion"),
                    Items = c.Elements(cfdi + "InformacionAduanera").Select(a => new t_InformacionAduanera { numero = (string)a.Attribute("numero") }).ToList()
                }).ToList()
            };
        }
    }

    public class ComprobanteConcepto
    {
        public string noIdentificacion { get; set; }
        public List<t_InformacionAduanera> Items { get; set; } = new List<t_InformacionAduanera>();
    }

    public class t_InformacionAduanera
    {
        public string numero { get; set; }
    }
}
