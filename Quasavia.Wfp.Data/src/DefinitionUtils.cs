using System;
using System.IO;

namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Models entries to install in lookup components that specify JSON definitions.
    /// </summary>
    public class Definition
    {
        /// <summary>
        /// Identifier.
        /// This should contain {a..z_0..9} characters to be compatible with basic Python classifiers.
        /// </summary>
        public string id;


        /// <summary>
        /// Whether format JSON or phrases.
        /// </summary>
        public string format;


        /// <summary>
        /// Title.
        /// </summary>
        public string title;


        /// <summary>
        /// Comment.
        /// </summary>
        public string comment;


        /// <summary>
        /// Site URL.
        /// </summary>
        public string site_url;


        /// <summary>
        /// Source URL.
        /// </summary>
        public string source_url;


        /// <summary>
        /// Constructor
        /// </summary>
        public Definition()
        {
            // Empty defaults mean an unset id makes the spool folder equal to the spool root
            // itself.
            id = "";
            format = "";
            title = "";
            comment = "";
            site_url = "";
            source_url = "";
        }
    }


    /// <summary>
    /// DefinitionState describes a single state.json file.
    /// </summary>
    public class DefinitionState
    {
        /// <summary>
        /// Checksum value computed over the list.
        /// </summary>
        public string checksum;


        /// <summary>
        /// String containing when the list is set or changed an.
        /// </summary>
        public string when;


        /// <summary>
        /// Constructor
        /// </summary>
        public DefinitionState()
        {
        }
    }


    /// <summary>
    /// Provides utilities to work with definitions.
    /// </summary>
    public class DefinitionUtils
    {
        private DefinitionType _dtype;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dtype"></param>
        public DefinitionUtils(DefinitionType dtype)
        {
            this._dtype = dtype;
        }


        /// <summary>
        /// Gets spool directory.
        /// </summary>
        /// <returns></returns>
        public string GetSpoolRoot()
        {
            // Each definition type has its own spool root under ProgramData/var/spool.
            switch (this._dtype)
            {
                case DefinitionType.BlockAds:
                    return Path.Combine(Paths.ProgramData, "var", "spool", "adblock");

                case DefinitionType.ProtectPrivacy:
                    return Path.Combine(Paths.ProgramData, "var", "spool", "privacy");

                case DefinitionType.BlockCustom:
                    return Path.Combine(Paths.ProgramData, "var", "spool", "categories_custom");

                case DefinitionType.CustomApps:
                    return Path.Combine(Paths.ProgramData, "var", "spool", "apps");               

                default:
                    // Any type not listed here throws, so adding a DefinitionType needs a new
                    // case.
                    throw new Exception("unknown _definitionType");
            }
        }


        /// <summary>
        /// Gets spool folder.
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public string GetSpoolFolder(Definition d)
        {
            // The id is used as a folder name, so it must be valid in a path.
            return Path.Combine(GetSpoolRoot(), d.id);
        }


        /// <summary>
        /// Gets spool folder safely - if it does not exist the N/A is returned.
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public string GetSpoolFolderSafe(Definition d)
        {
            string spool_folder = GetSpoolFolder(d);
            if (Directory.Exists(spool_folder))
            {
                return spool_folder;
            } 

            // The "N/A" sentinel is returned in place of a path, so callers must not pass the
            // result to file APIs without checking.
            return "N/A";
        }


        /// <summary>
        /// Gets amount of bytes taken by this list.
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public long GetSizeOnDisk(Definition d)
        {
            // A missing folder or missing file gives 0 bytes, so a size of 0 does not tell absence
            // apart from an empty file.
            string spool_folder = GetSpoolFolder(d);
            if ( !Directory.Exists(spool_folder) )
            {
                return 0;
            }

            // The format field is used as the file name inside the spool folder, for example
            // spool/adblock/<id>/<format>.
            string phrases_file = Path.Combine(spool_folder, d.format);
            if (File.Exists(phrases_file))
            {
                return new FileInfo(phrases_file).Length;
            }

            return 0;
        }

        /// <summary>
        /// Returns the timestamp when the definition files have been updated.
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public string LastUpdated(Definition d)
        {
            string spool_folder = GetSpoolFolder(d);
            if (!Directory.Exists(spool_folder))
            {
                return "N/A";
            }

            // The update time is read from state.json; if the folder, file or parsed object is
            // missing the result is "N/A".
            string state_file = Path.Combine(spool_folder, "state.json");
            if (File.Exists(state_file))
            {
                DefinitionState state = ConfigFileFactory<DefinitionState>.Load(state_file);
                if (state != null)
                {
                    // when is returned as stored and may be null if the JSON omits it.
                    return state.when;
                }
            }

            return "N/A";
        }

    }
}
