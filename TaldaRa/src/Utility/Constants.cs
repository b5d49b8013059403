/*
 * Holds the fixed string values that the program's document-building and reporting code refers to
 * by name. There are two kinds: decimal-digit strings, mostly named as content control IDs, and
 * readable names, mostly named as tags. Every member is a public const string on a static class,
 * so each is read as Constants.Name and the class cannot be instantiated. Being const, each value
 * is copied into the calling code at compile time, so after a value changes, every assembly that
 * uses it must be rebuilt to see it. Lookups against these values go by text, so case, dots and
 * spaces all count.
 */
using System;

namespace TaldaRa.Utility
{
    /// <summary>
    /// Has no fields, state or methods, only constants, so nothing here depends on the order of
    /// calls.
    /// </summary>
    public static class Constants
    {
        #region dashboard document building placeholders
        /// <summary>
        /// Four dashes under the dashboard heading; code comparing against it must match all four
        /// characters.
        /// </summary>
        public const string placeholder = "----";
        public const string key = "<ENCRYPTION_KEY>";
        #endregion


        #region core document building build fields
        /// <summary>
        /// The IDs are kept as text rather than numbers. Several, such as 3343568211, are above
        /// int.MaxValue (2147483647), so int.Parse on them would throw OverflowException. Lengths
        /// also vary: the fmCertificateType value has eight digits, while most others have nine or
        /// ten.
        /// </summary>
        public const string auditTypeContentControlID = "3343568211";
        public const string auditUIDContentControlID = "1423383371";
        public const string auditLanguageContentControlID = "712001732";
        /// <summary>
        /// The name has no ControlID suffix, yet the value is the same kind of digit string as its
        /// neighbours, so the suffix cannot be used to tell which constants are IDs.
        /// </summary>
        public const string dateOfReport ="3825830296";
        public const string certificateDate = "3315506115";
        public const string fmCertificateTypeContentControlID = "46807211";
        public const string fscLicenseCodeContentControlID = "2361154731";
        public const string fscCertificateCodeContentControlID = "1512183967";
        public const string fscFormerCertificateCodeContentControlID = "1864623428";
        public const string fmeTotalAreaUnderEvaluationControlID = "2798014571";
        public const string fmeOverlappingCertifiedAreaControlID = "3825907693";
        /// <summary>
        /// This constant and the Desc one below hold separate values, one for the change-of-scope
        /// entry and one for its description text.
        /// </summary>
        public const string fmeChangeOfScopeSincePrevAudit = "3503528592";
        public const string fmeChangeOfScopeSincePrevAuditDesc = "3695938970";
        public const string chkEcosystemServicesInScopeControlID = "4230321224";
        public const string fmeTotalGrowingStockOfConifers = "2359152374";
        public const string forestZoneControlID = "2928300222";
        public const string chCountryControlID = "1093514175";
        public const string fmgTotalGroupMembers = "2105987297";
        public const string fmgMaximumManageableGroupMembers = "2459980323";
        public const string fmgGroupEntitySamplingSystem = "711540767";
        public const string fmgElaborationOfResponsibilities = "735431150";
        public const string fmgAnnualSampledMembers = "2948565795";
        public const string mainCommSpeciesControlID = "2969534189";
        public const string evaluationProcessAuditStartDate = "259493164";
        public const string evaluationProcessAuditEndDate = "2784064997";
        public const string evaluationProcessTotalPersonDays = "1551340457";
        public const string cdDecisionDateControlID = "4239176408";
        public const string cdDecisionDecisionControlID = "488837670";

        /// <summary>
        /// The name is all lower case, unlike most neighbours; C# names are case-sensitive, so
        /// references must match it exactly.
        /// </summary>
        public const string percentageoftreesretainedinclearcutsorharControlID = "2995525108";
        public const string firststakeholderconsultdateforthisauditControlID = "1894778182";
        public const string auditFindingsDueDateControlID = "3059340194";
        public const string excludedAreaFromScope = "821079417";
        public const string introductionFromUnitOfArea = "1912893310";
        /// <summary>
        /// This value is plain words, not digits, although it sits among the digit IDs, so code
        /// that treats every value in this region as numeric would mishandle it.
        /// </summary>
        public const string introductionUnitAreaTitle = "Converter area";
        public const string introductionFromUnitOfVolume = "3041469309";
        public const string introductionFromUnitOfWeight = "3133893564";
        public const string introductionFromUnitOfPesticide = "2422901587";

        public const string fmTotalAreaUnitControlID = "3479396938";
        public const string OverlappingCertifiedAreaUnit = "2039164366";
        public const string ExcludedAreaFromScopeFMEUnit = "2597968475";
        /// <summary>
        /// There are two growing-stock unit pairs, with and without the fme prefix, and each holds
        /// a different value. Choosing the wrong one targets a different control.
        /// </summary>
        public const string TotalGrowingStockOfBroadleavesUnit = "4258536025";
        public const string TotalGrowingStockOfConifersUnit = "957144069";
        public const string fmeTotalGrowingStockOfBroadleavesUnit = "2033688716";
        public const string fmeTotalGrowingStockOfConifersUnit = "610779470";
        #endregion

        #region csv (coc ca) reporting
        /// <summary>
        /// Each name in this csv group ends in "others" and has its own digit value.
        /// </summary>
        public const string nonforestryactivitiesareaevaluatedothers = "169154608";
        public const string servicesprovidedtolocalcommunitiesothers = "2733645795";
        public const string adjacentlandsprofileothers = "2780980357";
        public const string useofcontractorsbychothers = "4165640515";
        public const string speciesselectionrationaleothers = "4188080423";
        public const string harvestingoperationtechniqueothers = "1021824724";
        public const string safeguardofforestoperationtoenvothers = "1125355237";
        public const string forestmonitoringmethodsimplbychothers = "2854673170";
        public const string markingsystemforidentifyingproductsothers = "2511712809";
        public const string forestgateofcertifiedproductothers = "321626548";
        /// <summary>
        /// Sits in the csv region but is not one of its "others" names.
        /// </summary>
        public const string parentControlID = "4194234005";


        #endregion

        /// <summary>
        /// These three and chWebsiteID sit outside any #region. Regions only affect folding in the
        /// editor, not how the members are reached.
        /// </summary>
        public const string oneHectareControlID = "2246987006";
        public const string oneCubicMeterControlID = "2950030858";
        public const string oneImperialTonControlID = "1869105915";
        public const string chWebsiteID = "2315830417";

        #region add link in cr, ca and af
        /// <summary>
        /// This is a digit string. The HttpLink constant near the end is a different value, the
        /// words "http link".
        /// </summary>
        public const string httpLinkInStandard = "1318910963";
        #endregion        
        #region pesticide reporting
        /// <summary>
        /// The name starts with a capital P while its neighbours start lower case; the value does
        /// not include the Tag suffix.
        /// </summary>
        public const string PesticideActiveIngredientTag = "PesticideActiveIngredient";
        public const string pesticideAppliedAreaTag = "PesticideAppliedArea";
        /// <summary>
        /// Holds the same text as pesticideQuantityUnit below, so a text match on one also matches
        /// the other. PesticideQuantityUnit further down differs only in name case and holds
        /// "PesticideQuantityUnit".
        /// </summary>
        public const string pesticideQuantityInKgTag = "PesticideQuantity";
        public const string pesticideReasonOfUse = "PesticideReasonOfUse";
        public const string pesticideQuantityUnit = "PesticideQuantity";
        #endregion        

        //Tags
        public const string gmlForestAreaTag = "gmlforestarea";
        /// <summary>
        /// This is a readable tag, while mainCommSpeciesControlID above is a digit ID. The two
        /// names differ only in their last word.
        /// </summary>
        public const string mainCommSpeciesControlTag = "mainCommSpecies";
        /// <summary>
        /// The dots are part of the values, so a lookup must include them exactly, for example
        /// "mainCommSpeciesW1.1".
        /// </summary>
        public const string mainCommSpeciesW11 = "mainCommSpeciesW1.1";
        public const string mainCommSpeciesW12 = "mainCommSpeciesW1.2";
        public const string mainCommSpeciesW13 = "mainCommSpeciesW1.3";
        public const string mainCommSpeciesW31 = "mainCommSpeciesW3.1";
        public const string mainCommSpeciesW51 = "mainCommSpeciesW5.1";
        /// <summary>
        /// The value differs from the name: it reads "mainCommSoldWithFSCClaim", with no Volume and
        /// no ControlTag. Code uses the value, so searching by name text will not find it in
        /// documents.
        /// </summary>
        public const string mainCommSoldWithFSCVolumeControlTag = "mainCommSoldWithFSCClaim";
        public const string mainCommCurrentAnnualHarvestControlTag = "CurrentAnnualHarvest";
        /// <summary>
        /// Value tags are paired with unit tags formed by appending a suffix. For example,
        /// "MuRmuAAC" pairs with "MuRmuAACUnit" and "CurrentAnnualHarvest" with
        /// "CurrentAnnualHarvestUnit".
        /// </summary>
        public const string murmuAACTag = "MuRmuAAC";
        public const string auditItineraryDateTag = "audititineraryAuditDate";
        public const string audititineraryHoursTag = "audititineraryHours";
        public const string mainHCVAttributeTag = "MainHCVAttribute";
        public const string secondaryHCVAttributeTag = "SecondaryHCVAttribute";
        public const string hcvAreaTag = "HCVArea";
        /// <summary>
        /// The name reads hvc, while the value reads "HCVAreaUnit", matching hcvAreaTag plus
        /// "Unit".
        /// </summary>
        public const string hvcAreaUnit = "HCVAreaUnit";
        public const string hcvDescriptionTag = "HCVDescription";
        public const string personnelNameTag = "PersonnelName";
        /// <summary>
        /// The name and value are the same all-lower-case text.
        /// </summary>
        public const string observationclausenumber = "observationclausenumber";
        public const string crComplaintsReceivedDateTag = "ComplaintsReceivedDate";
        public const string crComplaintsReceivedCloseDateTag = "ComplaintsReceivedCloseDate";
        public const string cdReviewDateTag = "CDReviewDate";
        public const string cdPeerReviewerExpertise = "cdPeerReviewerExpertise";
        public const string peerReviewerComment = "peerReviewerComment";
        /// <summary>
        /// The names are spelled Cendroid, while the values read "CentroidLongitude" and
        /// "CentroidLatitude", so a text search for one spelling will not find the other.
        /// </summary>
        public const string murmuCendroidLongitudeControlTag = "CentroidLongitude";
        public const string murmuCendroidLatitudeControlTag = "CentroidLatitude";
        public const string murmuSLIMFTypeControlTag = "SLIMFType";
        public const string muRMUTotalAreaTag = "MuRmuTotalArea";
        public const string muRMUTotalAreaUnitTag = "MuRmuTotalAreaUnit";
        public const string PesticideAppliedAreaUnitTag = "PesticideAppliedAreaUnit";
        /// <summary>
        /// The unit suffix here is lower-case "unit", matching "gmlforestarea", unlike the
        /// capitalised "Unit" used by the other pairs.
        /// </summary>
        public const string gmlforestareaunit = "gmlforestareaunit";
        public const string CurrentAnnualHarvestUnit = "CurrentAnnualHarvestUnit";
        public const string mainCommSoldWithFSCClaimUnit = "mainCommSoldWithFSCClaimUnit";
        public const string MuRmuAACUnit = "MuRmuAACUnit";

        /// <summary>
        /// In this group each value is the same as its name.
        /// </summary>
        public const string NTFPSpecies = "NTFPSpecies";
        public const string NTFPProductCode = "NTFPProductCode";
        public const string NTFPCurrentAnnualHarvestUnit = "NTFPCurrentAnnualHarvestUnit";
        public const string NTFPCurrentAnnualHarvest = "NTFPCurrentAnnualHarvest";
        public const string PesticideQuantityUnit = "PesticideQuantityUnit";
        public const string PersonnelDays = "PersonnelDays";

        /// <summary>
        /// Clause, due date, standard, status and grading values come in parallel CA and AF sets.
        /// caStatus is lower case while the others start upper case.
        /// </summary>
        public const string CAClause = "CAClause";
        public const string AFClause = "AFClause";
        public const string AFDueDate = "AFDueDate";
        public const string AFCorrectiveAction = "AFCorrectiveAction";
        public const string AFCBReview = "AFCBReview";

        /// <summary>
        /// The si and rsi names match their values exactly, so names and tags can be searched
        /// interchangeably here.
        /// </summary>
        public const string siStartOfSponsorship = "siStartOfSponsorship";
        public const string siEndOfSponsorship = "siEndOfSponsorship";
        public const string rsiDateOfEvaluation = "rsiDateOfEvaluation";
        public const string rsiDateOfVerificationOfImpact = "rsiDateOfVerificationOfImpact";
        public const string rsiListOfEcosystemServices = "rsiListOfEcosystemServices";
        public const string rsiApprovedOn = "rsiApprovedOn";
        public const string rsiValidUntil = "rsiValidUntil";
        public const string rsiTypeOfEvaluation = "rsiTypeOfEvaluation";
        public const string CADueDate = "CADueDate";
        public const string rsiNameOfMUCovered = "rsiNameOfMUCovered";
        public const string rsiPlaceOfApproval = "rsiPlaceOfApproval";
        public const string siSponsorName = "siSponsorName";
        public const string siPhone = "siPhone";
        public const string siNameOfMU = "siNameOfMU";
        public const string siAdditionalComments = "siAdditionalComments";


        public const string PersonnelRole = "PersonnelRole";
        public const string PersonnelExpertise = "PersonnelExpertise";
        public const string CAStandard = "CAStandard";
        public const string AFStandard = "AFStandard";
        public const string caStatus = "caStatus";
        public const string CAGrading = "CAGrading";
        public const string AFStatus = "AFStatus";
        public const string AFGrading = "AFGrading";
        public const string MRMRMUTenureOwnership = "MRMRMUTenureOwnership";
        public const string MRMRMUTenureManagement = "MRMRMUTenureManagement";
        public const string MURMUName = "MURMUName";
        public const string gmlGroupMemberName = "gmlGroupMemberName";
        public const string StakeholderGroup = "StakeholderGroup";
        public const string ComplaintsReceivedDetail = "ComplaintsReceivedDetail";
        public const string StakeholderName = "StakeholderName";
        public const string cdPeerReviewer = "cdPeerReviewer";
        public const string ComplaintsReceivedComplainant = "ComplaintsReceivedComplainant";

        /// <summary>
        /// Unlike every other tag value, this one contains a space.
        /// </summary>
        public const string HttpLink = "http link";
        /// <summary>
        /// Neither value contains TextBox or CheckBox; "PesticideSummaryOfESRA" and "PesticideESRA"
        /// are the strings actually matched.
        /// </summary>
        public const string PesticideESRATextBoxTag = "PesticideSummaryOfESRA";
        public const string PesticideESRACheckBoxTag = "PesticideESRA";
    }
}
