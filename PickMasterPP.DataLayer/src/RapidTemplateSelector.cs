/*
 * Picks the RAPID program template file for a RobotWare version from the project's RAPID folder,
 * which is listed once at construction. Template 0 asks for the standard program and 1 for the
 * multimove one; any other value gives null. File names must match exactly, case included.
 */
using PickMasterPP.Common;
using System;
using System.IO;
using System.Linq;

namespace PickMasterPP.DataLayer
{
    public class RapidTemplateSelector
    {
        public int RWMajor { get; private set; }
        public int RWMinor { get; private set; }
        public FileInfo[] RapidFiles { get; private set; }
        public FileInfo RapidTemplate { get; private set; }

        public RapidTemplateSelector(int RWMajor, int RWMinor)
        {
            this.RWMajor = RWMajor;
            this.RWMinor = RWMinor;

            // GetFiles throws if the folder does not exist.
            DirectoryInfo rapidDirectory = new DirectoryInfo(Helper.PPRapidFolder);                
            RapidFiles = rapidDirectory.GetFiles();
        }

        public FileInfo GetActiveTemplate(int template)
        {
            FileInfo fi = null;
            if (template == 0)
                fi = GetTemplate();
            else if (template == 1)
                fi = GetMultiMoveTemplate();
            return fi;
        }

        private FileInfo GetMultiMoveTemplate()
        {
            FileInfo fi = null;
            // Versions from 6.4 on, 7.x included, take the current template. A file that is
            // absent gives null.
            if (RWMajor > 6 || RWMajor == 6 && RWMinor >= 4)
                fi = RapidFiles.ToList().Find(file => file.Name.Equals("PMppa360_IRC5_MM2.prg"));
            else if (RWMajor >= 6 && RWMinor == 3)
                fi = RapidFiles.ToList().Find(file => file.Name.Equals("PMppa360_IRC5_MM2_6_03.prg"));
            return fi;
        }

        private FileInfo GetTemplate()
        {
            FileInfo fi = null;
            if (RWMajor > 6 || RWMajor == 6 && RWMinor >= 4)
                fi = RapidFiles.ToList().Find(file => file.Name.Equals("PMppa360_IRC5.prg"));
            else if (RWMajor >= 6 && RWMinor == 3)
                fi = RapidFiles.ToList().Find(file => file.Name.Equals("PMppa360_IRC5_6_03.prg"));
            else if (RWMajor == 5 || (RWMajor == 6 && RWMinor < 3))
                fi = RapidFiles.ToList().Find(file => file.Name.Equals("PMppa360_IRC5_6_02.prg"));
            return fi;
        }
    }
}
