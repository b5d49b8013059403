// Stand-in for the audit Web API's data: the field rules and the audits of the shipped data files,
// with every audit that was uploaded to kept as a copy in the store directory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using RenreVio.Common;
using RenreVio.Common.Entities.DataModels;
using RenreVioWebAPI.ViewModels;

namespace RenreVio.StandIn
{
    /// <summary>
    /// One audit with its values: Values by content control ID for the plain fields, Rows by entity
    /// name for the repeating sections (each row maps a tag to its value).
    /// </summary>
    internal class StandInAudit : AuditFMCHModel
    {
        public bool IsAuditClosed { get; set; }
        public bool IsGMLBulkUpload { get; set; }
        public bool IsMURMUBulkUpload { get; set; }
        public bool IsMainCommBulkUpload { get; set; }
        public Dictionary<string, string> Values { get; set; } = new Dictionary<string, string>();
        public Dictionary<string, List<Dictionary<string, string>>> Rows { get; set; } = new Dictionary<string, List<Dictionary<string, string>>>();
    }

    internal class CertificationBodyData
    {
        public string CBCode { get; set; }
        public List<StandInAudit> Audits { get; set; } = new List<StandInAudit>();
    }

    internal class AuditData
    {
        public List<CertificationBodyData> CertificationBodies { get; set; } = new List<CertificationBodyData>();
    }

    internal class AuditStore
    {
        private readonly object sync = new object();
        private readonly string auditDir;
        private readonly string fileDir;
        private readonly List<CertificationBodyData> bodies;

        public AuditStore(string dataDir, string storeDir)
        {
            this.Rules = JsonConvert.DeserializeObject<List<ContentControl>>(File.ReadAllText(Path.Combine(dataDir, "rules.json")));
            this.bodies = JsonConvert.DeserializeObject<AuditData>(File.ReadAllText(Path.Combine(dataDir, "audits.json"))).CertificationBodies;
            this.auditDir = Path.Combine(storeDir, "audits");
            this.fileDir = Path.Combine(storeDir, "files");
            Directory.CreateDirectory(this.auditDir);
            Directory.CreateDirectory(this.fileDir);

            // An audit uploaded to in an earlier run is read back from its stored copy.
            foreach (CertificationBodyData body in this.bodies)
            {
                for (int i = 0; i < body.Audits.Count; i++)
                {
                    string path = this.AuditPath(body.Audits[i].AuditId);
                    if (File.Exists(path))
                    {
                        body.Audits[i] = JsonConvert.DeserializeObject<StandInAudit>(File.ReadAllText(path));
                    }
                }
            }
        }

        /// <summary>
        /// The field rules in document order; a repeating section has one rule per tag.
        /// </summary>
        public List<ContentControl> Rules { get; }

        /// <summary>
        /// The CB's open audits, or null for an unknown CB code.
        /// </summary>
        public List<AuditFMCHModel> GetOpenAudits(string cbCode)
        {
            lock (this.sync)
            {
                CertificationBodyData body = this.bodies.FirstOrDefault(b => string.Equals(b.CBCode, cbCode?.Trim(), StringComparison.OrdinalIgnoreCase));
                return body?.Audits.Where(a => !a.IsAuditClosed).OrderBy(a => a.AuditStartDate).Select(a => new AuditFMCHModel
                {
                    AuditId = a.AuditId,
                    AuditStartDate = a.AuditStartDate,
                    AuditEndDate = a.AuditEndDate,
                    LicenseCode = a.LicenseCode,
                    FMCHName = a.FMCHName,
                    LanguageCode = a.LanguageCode,
                    AuditOriginalLanguageId = a.AuditOriginalLanguageId,
                    LanguageId = a.LanguageId
                }).ToList();
            }
        }

        /// <summary>
        /// The status of the licence's audit in that language (an open one before closed ones, then
        /// the latest), or null when there is none.
        /// </summary>
        public AuditStatusModel GetStatus(string licenseCode, string languageCode)
        {
            lock (this.sync)
            {
                StandInAudit audit = this.AllAudits()
                    .Where(a => string.Equals(a.LicenseCode, licenseCode?.Trim(), StringComparison.OrdinalIgnoreCase)
                        && string.Equals(a.LanguageCode, languageCode?.Trim(), StringComparison.OrdinalIgnoreCase))
                    .OrderBy(a => a.IsAuditClosed).ThenByDescending(a => a.AuditStartDate).FirstOrDefault();
                return audit == null ? null : new AuditStatusModel
                {
                    AuditId = audit.AuditId,
                    AuditStartDate = audit.AuditStartDate,
                    IsAuditClosed = audit.IsAuditClosed,
                    IsGMLBulkUpload = audit.IsGMLBulkUpload,
                    IsMURMUBulkUpload = audit.IsMURMUBulkUpload,
                    IsMainCommBulkUpload = audit.IsMainCommBulkUpload
                };
            }
        }

        /// <summary>
        /// The values of an open audit: one control per plain field, then one per repeating row and
        /// tag. Empty for a closed or unknown audit.
        /// </summary>
        public List<ContentControl> GetPrepopulatedSections(string auditId)
        {
            lock (this.sync)
            {
                StandInAudit audit = this.Find(auditId);
                if (audit == null || audit.IsAuditClosed)
                {
                    return new List<ContentControl>();
                }

                List<ContentControl> controls = this.Rules
                    .Where(r => !IsRepeating(r) && audit.Values.ContainsKey(r.ContentControlID))
                    .Select(r => ToValue(r, audit.Values[r.ContentControlID], audit, null))
                    .ToList();
                controls.AddRange(this.GetRows(audit));
                return controls;
            }
        }

        /// <summary>
        /// The repeating entities' rows, each control carrying its row's UniqueFieldValue. Empty for
        /// an unknown audit.
        /// </summary>
        public List<ContentControl> GetSectionsClassifiedByRow(string auditId)
        {
            lock (this.sync)
            {
                StandInAudit audit = this.Find(auditId);
                return audit == null ? new List<ContentControl>() : this.GetRows(audit);
            }
        }

        /// <summary>
        /// Stores the uploaded values: plain fields by ID, and each repeating entity that was sent
        /// replaces that entity's rows (the add-in sends all of a changed entity's fields). The first
        /// upload closes the audit; errata go to closed audits only. Returns "" or the reason.
        /// </summary>
        public string Upload(string auditId, List<ContentControl> controls, bool fromErrataSubmit)
        {
            lock (this.sync)
            {
                StandInAudit audit = this.Find(auditId);
                if (audit == null)
                {
                    return $"Audit '{auditId}' was not found.";
                }
                if (controls == null || !controls.Any(c => c != null))
                {
                    return "No values were sent.";
                }
                if (!fromErrataSubmit && audit.IsAuditClosed)
                {
                    return "The audit is closed: changes can only be sent as errata.";
                }
                if (fromErrataSubmit && !audit.IsAuditClosed)
                {
                    return "The audit has not been uploaded yet: errata can only be sent for an uploaded audit.";
                }

                var rowsByEntity = new Dictionary<string, List<Dictionary<string, string>>>();
                foreach (ContentControl control in controls.Where(c => c != null))
                {
                    // Rows after the first have new control IDs, so those are known by their tag.
                    ContentControl rule = this.Rules.FirstOrDefault(r => r.ContentControlID == control.ContentControlID)
                        ?? this.Rules.FirstOrDefault(r => IsRepeating(r) && r.ContentControlTag == control.ContentControlTag);
                    if (rule == null)
                    {
                        continue;
                    }

                    string value = control.ContentControlValue ?? string.Empty;
                    if (!IsRepeating(rule))
                    {
                        audit.Values[rule.ContentControlID] = value;
                        continue;
                    }

                    // Controls come in document order: a tag seen again starts the next row.
                    if (!rowsByEntity.TryGetValue(rule.EntityName, out List<Dictionary<string, string>> rows))
                    {
                        rows = rowsByEntity[rule.EntityName] = new List<Dictionary<string, string>>();
                    }
                    if (rows.Count == 0 || rows[rows.Count - 1].ContainsKey(rule.ContentControlTag))
                    {
                        rows.Add(new Dictionary<string, string>());
                    }
                    rows[rows.Count - 1][rule.ContentControlTag] = value;
                }

                foreach (KeyValuePair<string, List<Dictionary<string, string>>> entity in rowsByEntity)
                {
                    audit.Rows[entity.Key] = entity.Value;
                }
                audit.IsAuditClosed = true;
                File.WriteAllText(this.AuditPath(audit.AuditId), JsonConvert.SerializeObject(audit, Formatting.Indented));
                return string.Empty;
            }
        }

        /// <summary>
        /// Stores an uploaded file under its own name (a later file of that name replaces it) and
        /// returns the stored name.
        /// </summary>
        public string SaveFile(string fileName, byte[] content)
        {
            string name = Path.GetFileName(fileName ?? string.Empty);
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '-');
            }
            if (name.Trim('.', ' ').Length == 0)
            {
                name = "upload.bin";
            }

            lock (this.sync)
            {
                File.WriteAllBytes(Path.Combine(this.fileDir, name), content);
            }
            return name;
        }

        private static bool IsRepeating(ContentControl rule)
        {
            return !string.IsNullOrEmpty(rule.ParentRepeatingSectionControlID?.Replace("-", ""));
        }

        private static ContentControl ToValue(ContentControl rule, string value, StandInAudit audit, string uniqueFieldValue)
        {
            var control = (ContentControl)rule.Clone();
            control.ContentControlValue = value;
            control.UniqueFieldValue = uniqueFieldValue;
            control.AuditStartDate = audit.AuditStartDate;
            control.IsAuditClosed = audit.IsAuditClosed;
            control.IsGMLBulkUpload = audit.IsGMLBulkUpload;
            control.IsMURMUBulkUpload = audit.IsMURMUBulkUpload;
            control.IsMainCommBulkUpload = audit.IsMainCommBulkUpload;
            return control;
        }

        /// <summary>
        /// Every row of every repeating entity, row after row, each with all of its entity's tags in
        /// rule order; a row is keyed by its value of the entity's unique field.
        /// </summary>
        private List<ContentControl> GetRows(StandInAudit audit)
        {
            var controls = new List<ContentControl>();
            foreach (IGrouping<string, ContentControl> entityRules in this.Rules.Where(IsRepeating).GroupBy(r => r.EntityName))
            {
                if (!audit.Rows.TryGetValue(entityRules.Key, out List<Dictionary<string, string>> rows))
                {
                    continue;
                }

                string uniqueField = Utilities.GetUniqueFieldByEntityName(entityRules.Key);
                string uniqueTag = entityRules.FirstOrDefault(r => r.FieldName == uniqueField)?.ContentControlTag;
                foreach (Dictionary<string, string> row in rows)
                {
                    string key = uniqueTag != null && row.TryGetValue(uniqueTag, out string k) ? k : string.Empty;
                    foreach (ContentControl rule in entityRules)
                    {
                        row.TryGetValue(rule.ContentControlTag, out string value);
                        controls.Add(ToValue(rule, value ?? string.Empty, audit, key));
                    }
                }
            }
            return controls;
        }

        private IEnumerable<StandInAudit> AllAudits()
        {
            return this.bodies.SelectMany(b => b.Audits);
        }

        private StandInAudit Find(string auditId)
        {
            return this.AllAudits().FirstOrDefault(a => string.Equals(a.AuditId, auditId?.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        private string AuditPath(string auditId)
        {
            return Path.Combine(this.auditDir, auditId + ".json");
        }
    }
}
