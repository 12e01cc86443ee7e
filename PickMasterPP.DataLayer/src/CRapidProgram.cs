/*
 * Keeps one controller program text in memory behind set and get calls, answers whether any text
 * is held, and clears a recorded temporary path after trying to remove it from disk. GetProgram
 * and IsEmpty both read the buffer SetProgram fills.
 */
namespace PickMasterPP.DataLayer
{
    using System;
    using System.IO;
    using PickMasterPP.Common;
    using DRAVEVIO.Robotics.Math;
    using DRAVEVIO.Robotics.RobotStudio;
   

    public class CRapidProgram
    {
        #region internal/protected variables
        /// <summary>
        /// Null until SetProgram runs, which IsEmpty treats like an empty string.
        /// </summary>
        protected string m_pcRapidProgBuf;
        protected long m_lSize;
        protected string m_sTempFile;      


        #endregion

        #region constructor/destructor
        public CRapidProgram()
        {
     
        }      

        #endregion

        #region public methods

        public bool SetProgram(string pucProgram)
        {
            m_pcRapidProgBuf = pucProgram;
            return true;
        }

        public bool GetProgram(ref string pucProgram)
        {
            // Null comes back if SetProgram was never called.
            pucProgram =  m_pcRapidProgBuf;
            return true;
        }

        public bool SaveTempFile(string sFilePath)
        {
            return true;
        }

        public bool IsEmpty()
        {
            if(!string.IsNullOrEmpty(m_pcRapidProgBuf)) return false;
            return true;
        }

        public void DeleteTempFile()
        {
            // A null or empty path means nothing is recorded, so the call does nothing.
            if (!string.IsNullOrEmpty(m_sTempFile))
            {
                try
                {
                    System.IO.File.Delete(m_sTempFile);
                }
                catch (Exception e)
                {
                    PickMasterPP.Common.Helper.TRACE("Failed to delete temp file " + m_sTempFile + ". Error " +  e.ToString());
                }
                // Cleared even when removal fails, so a later call never retries this path; the
                // failure remains only in the trace.
                m_sTempFile = string.Empty;
            }
       
        }
        #endregion

        #region protected methods
        protected void Release()
        {
        }
        #endregion
    }
}
