/*
 * Runs a console demo of the common entities library: it serializes an Audit to JSON and reads it
 * back, converts 10 acres to hectares, prints the unique field of one entity and gets an enum
 * member's value from its name.
 */
using System;
using Newtonsoft.Json;
using RenreVio.Common;
using RenreVio.Common.Entities.DataModels;
using RenreVio.Common.Entities.Enum;

namespace RenreVio.Common.Example
{
    /// <summary>
    /// Shows the common entities library: JSON of an audit, the unit dictionaries, the unique
    /// field of an entity and an enum value read from its text.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var audit = new Audit
            {
                mirinia_auditID = "A-1001",
                AuditType = AuditType.MainEvaluation,
                AuditStartDate = new DateTime(2026, 3, 5),
                DateOfReport = new DateTime(2026, 4, 1)
            };
            string json = JsonConvert.SerializeObject(audit);
            Console.WriteLine("Audit as JSON: " + json);
            Audit readBack = JsonConvert.DeserializeObject<Audit>(json);
            Console.WriteLine("Read back: " + readBack.mirinia_auditID + ", starts " + readBack.AuditStartDate.ToString("yyyy-MM-dd") + ", " + readBack.AuditType);

            // The acre entry is multiplied by 10, and the output labels the result in hectares.
            decimal hectares = 10 * Utilities.GetAreaUnitDic()["acre"];
            Console.WriteLine("10 acre = " + hectares + " ha");

            Console.WriteLine("Unique field of mirinia_mu_rmu: " + Utilities.GetUniqueFieldByEntityName("mirinia_mu_rmu"));

            // GetValueOf takes the enum type by its assembly-qualified name and a member name, and
            // returns that member's int value.
            int value = Utilities.GetValueOf(typeof(FMCertificateType).AssemblyQualifiedName, "GroupCertificate");
            Console.WriteLine("FMCertificateType GroupCertificate = " + value);
        }
    }
}
