using System;
using System.IO;
using DevExpress.XtraPivotGrid;

namespace RenneDor.InfraestructureLayer
{
    /// <summary>
    /// Keeps the layouts of the module's pivot grids in the user's application data folder.
    /// </summary>
    public class CLS_xtraPivotGridControl
    {
        /// <summary>
        /// Saves the pivot's layout as XML under Name (plus Variant, when given) in the user's application data folder,
        /// and returns the file's path.
        /// </summary>
        public string SaveDevexpressLayout(string Name, string Variant, PivotGridControl Pivot)
        {
            string m_Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RenneDor", "Layouts");
            Directory.CreateDirectory(m_Folder);
            string m_File = Path.Combine(m_Folder, Name + Variant + ".xml");
            Pivot.SaveLayoutToXml(m_File);
            return m_File;
        }
    }
}
