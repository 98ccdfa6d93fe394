/************************************************
 Name:      UserCompareTemplates.cs
 Purpose:   Class to compare templates already read with another set of
            which are stored in the SQL Server.
 ************************************************/
using System.Collections.Generic;
using System.Linq;

namespace ElroVo
{
    /// <summary>
    /// Compares the templates of a record read from a device ("reader") with those of a record
    /// loaded from SQL Server, and keeps one UserTemplateComparison row per pair checked. Callers
    /// set RecordFromReader and RecordFromSqlServer, then call Compare. Compare checks that the
    /// reader has templates, then pairs them in one of two ways: by Template_number (wave mode) or
    /// by list position for the first two entries (sigma mode). AddComparison builds and stores
    /// each row, and the overall result is false if any stored row failed to match.
    /// </summary>
    public class UserTemplateComparison
    {
        /// <summary>
        /// In wave mode this holds the reader template's Template_number; in sigma mode it holds
        /// the 1-based list position.
        /// </summary>
        public int TemplateNumber { get; set; }
        public string InfoReader { get; set; }
        public string InfoSqlServer { get; set; }
        public bool MatchResult { get; set; }
    }

    class UserCompareTemplates
    {
        public User_DB_record RecordFromReader { get; set; }
        /// <summary>
        /// May be null or have no templates; every row then reports the database as not available
        /// and counts as a mismatch.
        /// </summary>
        public User_DB_record RecordFromSqlServer { get; set; }
        /// <summary>
        /// Compare appends to this list and never resets it, so call Clear between runs to avoid
        /// mixing results.
        /// </summary>
        public List<UserTemplateComparison> Comparison { get; set; }

        public UserCompareTemplates()
        {
            Comparison = new List<UserTemplateComparison>();
            Comparison.Clear();
        }

        public void Clear()
        {
            RecordFromReader = null;
            RecordFromSqlServer = null;
            Comparison.Clear();
        }

        /// <summary>
        /// Returns false with an error, and adds no rows, when the reader record is missing or has
        /// no templates; bWave selects the pairing rule.
        /// </summary>
        public bool Compare(bool bWave, out string error)
        {
            error = string.Empty;

            if (RecordFromReader == null
              || RecordFromReader.Templates == null
              || RecordFromReader.Templates.Count < 1)
            {
                error = "No templates found at the reader!";
                return false;
            }
            if (bWave)
            {
                return CompareWave(bWave, out error);
            }

            return CompareSigma(out error);
        }

        /// <summary>
        /// For each reader template, the first database template with the same Template_number is
        /// used. For example, reader numbers {1, 3} against database {3} gives row 1 as a mismatch
        /// and row 3 as a byte comparison. The loop continues after a mismatch so every reader
        /// template gets a row.
        /// </summary>
        private bool CompareWave(bool bWave, out string error)
        {
            error = string.Empty;
            bool bResult = true;

            foreach (User_templates templateReader in RecordFromReader.Templates)
            {
                User_templates templateSqlServer = null;
                if (RecordFromSqlServer != null
                  && RecordFromSqlServer.Templates != null
                  && RecordFromSqlServer.Templates.Count > 0)
                {
                    foreach (User_templates temp in RecordFromSqlServer.Templates)
                    {
                        if (temp.Template_number == templateReader.Template_number)
                        {
                            templateSqlServer = temp;
                            break;
                        }
                    }
                }
                if (!AddComparison(templateReader, templateSqlServer, templateReader.Template_number))
                {
                    bResult = false;
                }
            }
            if (!bResult)
            {
                error = "Some templates did not match!";
            }
            return bResult;
        }
        private bool CompareSigma(out string error)
        {
            error = string.Empty;
            bool bResult = true;

            // Only positions 0 and 1 are checked, pairing equal indexes. With one reader template,
            // i = 1 finds no reader template and is skipped.
            for (int i = 0; i < 2; i++)
            {
                User_templates templateReader = null;
                if (i < RecordFromReader.Templates.Count)
                {
                    templateReader = RecordFromReader.Templates[i];
                }
                User_templates templateSqlServer = null;
                if (RecordFromSqlServer != null
                  && RecordFromSqlServer.Templates != null
                  && i < RecordFromSqlServer.Templates.Count)
                {
                    templateSqlServer = RecordFromSqlServer.Templates[i];
                }
                if (templateReader != null
                  && templateReader.Template_data != null
                  && !AddComparison(templateReader, templateSqlServer, i + 1))
                {
                    bResult = false;
                }
            }
            if (!bResult)
            {
                error = "Some templates did not match!";
            }

            return bResult;
        }

        /// <summary>
        /// Adds exactly one row and returns its MatchResult. A missing database template or missing
        /// database data counts as a mismatch.
        /// </summary>
        private bool AddComparison(User_templates templateReader, User_templates templateSqlServer, int iTemplateNumber)
        {
            bool bResult = true;
            UserTemplateComparison comparison = new UserTemplateComparison();
            comparison.TemplateNumber = iTemplateNumber;
            comparison.InfoReader = GetInfoReader(templateReader);
            if (templateSqlServer == null || templateSqlServer.Template_data == null)
            {
                comparison.InfoSqlServer = GetInfoSqlServer(null);
                comparison.MatchResult = false;
            }
            else
            {
                comparison.InfoSqlServer = GetInfoSqlServer(templateSqlServer);
                // Byte-by-byte equality, so templates of different lengths never match. A reader
                // template without data never matches.
                comparison.MatchResult = templateReader.Template_data != null && templateReader.Template_data.SequenceEqual(templateSqlServer.Template_data);
            }
            Comparison.Add(comparison);
            if (!comparison.MatchResult)
            {
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Dereferences t, so callers must pass a non-null template.
        /// </summary>
        private string GetInfoReader(User_templates t)
        {
            if (t.Template_data == null)
            {
                return "Reader (not available)";
            }
            return string.Format("Reader: ({0}, size {1})", t.Template_type.ToString(), t.Template_data.Length);
        }

        /// <summary>
        /// Null stands for no database template. Otherwise Template_data must be non-null, which
        /// AddComparison guarantees before calling this.
        /// </summary>
        private string GetInfoSqlServer(User_templates t)
        {
            if (t == null)
            {
                return "Database (not available)";
            }
            return string.Format("Database: ({0}, size {1})", t.Template_type.ToString(), t.Template_data.Length);
        }
    }
}
