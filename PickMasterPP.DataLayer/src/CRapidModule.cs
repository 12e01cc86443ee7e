/*
 * Holds the full text of a module file in memory together with the path it came from and a
 * modified flag. LoadFile fills these from disk, and SaveFile writes the text back out under a
 * chosen folder and name. Save and LoadData round-trip all three values through a "RapidModule"
 * XML element. ExportToPMProject writes only the path and text, directly under the given parent.
 * CloneFrom and Reset copy or clear the same three fields together.
 */
using PickMasterPP.Common;
using System;
using System.IO;
using System.Xml;

namespace PickMasterPP.DataLayer
{
    public class CRapidModule : ISerXML, IExportToPM
    {
        /// <summary>
        /// Source path of the text; FileName, FilePath and ToString all derive from it, and Reset
        /// sets it to an empty string.
        /// </summary>
        protected string m_sOrgPath;
        /// <summary>
        /// Entire file content as one string, written out unchanged by SaveFile and stored as the
        /// "Rapid" XML element.
        /// </summary>
        protected string m_pucFileData;
        /// <summary>
        /// Set only through LoadFile's argument, XML loading, cloning or Reset; nothing in this
        /// class raises it when the text changes.
        /// </summary>
        protected bool m_modified;
        
        public CRapidModule()
        {
        }
        /// <summary>
        /// Reading happens before any field is assigned, so a failing read throws and leaves the
        /// previous path, text and flag in place.
        /// </summary>
        public void LoadFile(string sPath, bool bModified)
        {
            using (StreamReader rapReader = new StreamReader(sPath))
            {
                m_pucFileData = rapReader.ReadToEnd();
                rapReader.Close();
            }
            m_sOrgPath = sPath;
            m_modified = bModified;
        }

        public string SaveFile(string sFolder, string sFileName)
        {
            // An empty name falls back to the loaded file's own name; for example
            // "C:\\x\\Main.mod" gives "Main.mod".
            if (string.IsNullOrEmpty(sFileName))
                sFileName = FileName;
            // A name without an extension gets ".mod": "Main" becomes "Main.mod", while "Main.txt"
            // is kept as is.
            if (Path.GetFileNameWithoutExtension(sFileName) == sFileName)
                sFileName += ".mod";
            Helper.CheckDirectoryExisting(sFolder, true);
            string sFullFile = sFolder + "\\" + sFileName;
            // A write failure is only logged, so the full path below is returned whether or not
            // the file was written.
            try
            {
                using (StreamWriter rapWriter = new StreamWriter(sFullFile))
                {
                    rapWriter.Write(m_pucFileData);
                    rapWriter.Flush();
                    rapWriter.Close();
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLogDebug(ex);
            }
            return sFullFile;
        }
        public void Reset()
        {
            m_sOrgPath = string.Empty;
            m_modified = false;
            m_pucFileData = string.Empty;
        }
        public bool Modified { get { return m_modified; } }
        public string FileName 
	    { 
		    get 
            {
                return Path.GetFileName(m_sOrgPath);
		    }
	    }
        public string FilePath 
	    { 
		    get 
            {
                return m_sOrgPath;
		    }
	    }
        /// <summary>
        /// A null source leaves this module unchanged; otherwise all three fields are taken over,
        /// and the strings are immutable, so the two modules share no changeable state.
        /// </summary>
        public void CloneFrom(CRapidModule mod)
        {
            if (mod != null)
            {
                m_sOrgPath = mod.m_sOrgPath;
                m_modified = mod.m_modified;
                m_pucFileData = mod.m_pucFileData;
            }
        }
        public override string ToString()
        {
            return FileName;
        }

        #region ISerXML 成员

        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement xRapidMod = XmlHelper.AddElement(dom, parentNode, "RapidModule");
            XmlHelper.AddElement(dom, xRapidMod, "Path", m_sOrgPath);
            XmlHelper.AddElement(dom, xRapidMod, "Modified", m_modified);
            XmlHelper.AddElement(dom, xRapidMod, "Rapid", m_pucFileData);
        }

        /// <summary>
        /// Missing children fall back to an empty path, empty text and a modified flag of true.
        /// </summary>
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            XmlNode xRapidMod = node.SelectSingleNode("RapidModule");
            m_sOrgPath = XmlHelper.ReadChildString(xRapidMod, "Path", "");
            m_modified = XmlHelper.ReadChildBool(xRapidMod, "Modified", true);
            m_pucFileData = XmlHelper.ReadChildString(xRapidMod, "Rapid", "");

            return LoadError.None;
        }

        #endregion

        #region IExportToPM 成员

        public void ExportToPMLine(XmlDocument dom, XmlElement parentNode)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Unlike Save, no wrapping element is added; the path is written under the name
        /// "OriginalRapidFile".
        /// </summary>
        public void ExportToPMProject(XmlDocument dom, XmlElement parentNode)
        {
            XmlHelper.AddElement(dom, parentNode, "OriginalRapidFile", m_sOrgPath);
            XmlHelper.AddElement(dom, parentNode, "Rapid", m_pucFileData);
        }

        #endregion
    }
}
