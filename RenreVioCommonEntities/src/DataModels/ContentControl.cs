/*
 * Describes one form content control: its identity, label, tag, type and value, where it sits in a
 * section, and the entity field it maps to. It also carries audit-wide status flags and a
 * translated value for one language.
 */
using System;

namespace RenreVio.Common.Entities.DataModels
{
    public class ContentControl : ICloneable
    {
        /// <summary>
        /// MemberwiseClone makes a shallow copy. Every property is a DateTime, bool, int or string,
        /// so the copy shares only immutable strings, and changing a property on one object leaves
        /// the other unchanged.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        public DateTime AuditStartDate { get; set; }
        public bool IsAuditClosed { get; set; }
        public bool IsGMLBulkUpload { get; set; }
        public bool IsMURMUBulkUpload { get; set; }
        public bool IsMainCommBulkUpload { get; set; }
        public string ContentControlID { get; set; }
        public string ContentControlLabel { get; set; }
        public string ContentControlTag { get; set; }
        public string ContentControlTitle { get; set; }
        public string ContentControlType { get; set; }
        public string ContentControlValue { get; set; }
        public string FieldNo { get; set; }
        public string Name { get; set; }
        public string DataType { get; set; }
        public string EntityName { get; set; }
        public string FieldName { get; set; }
        public bool IsEditable { get; set; }
        public string SectionHeading { get; set; }
        public int SectionHeadingID { get; set; }
        public string LanguageId { get; set; }
        public string ParentRepeatingSectionControlID { get; set; }
        public string TranslatedValue { get; set; }
        public string UniqueFieldValue { get; set; }
    }
}
