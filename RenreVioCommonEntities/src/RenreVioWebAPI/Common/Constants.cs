/*
 * Gathers, as compile-time string constants, the table and column names used to read and write
 * audit, certificate-holder and related records, plus a few digit-only identifiers and the display
 * headings of report sections. Each nested class groups one record type: its ENTITY_NAME gives the
 * table name and its other members give column names, so callers can address fields without
 * spelling strings inline. EntityName repeats many of the same table names in one place. Section
 * holds human-readable headings whose member names line up with several EntityName members.
 * Nothing here holds state or runs logic; every member is const.
 */
using System.Linq;

namespace RenreVioWebAPI.Common
{
    /// <summary>
    /// Every member is a C# const, so its value is copied into each calling assembly when that
    /// assembly is built. Changing a string here has no effect on callers that are already built
    /// until they are rebuilt. The class and its nested classes have no instance members, so
    /// creating an instance gives nothing beyond the static names.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// These top-level identifiers are strings made only of digits, not numeric values, so
        /// anything matching them has to compare the exact text; parsing one into a number would
        /// give a different type and drop any leading zeros. Treat each as an opaque key and change
        /// it only together with whatever record carries it.
        /// </summary>
        public const string fscLicenseCodeContentControlID = "2361154731";
        public const string evaluationProcessAuditStartDate = "259493164";
        public const string auditLanguageContentControlID = "712001732";
        public const string parentControlID = "4194234005";
        public const string changeOfScopeSincePrevAuditID = "3503528592";
        /// <summary>
        /// Column names of the audit table. The string values, not the member names, are what have
        /// to match the stored names, and several values are shorter than their member names
        /// suggest: CHANGE_OF_SCOPE_SINCE_PREVIOUS_AUDIT_DESCRIPTION ends in "descriptio". Copy
        /// values as they stand rather than rebuilding them from member names. ID is the table name
        /// plus "id", the same pattern used for FINDING_ID, FMCertificateHolder.ID and
        /// CountryConstraint.ID.
        /// </summary>
        public class Audit
        {
            public const string ENTITY_NAME = "fsc_audit";
            public const string ID = "fsc_auditid";
            public const string NAME = "fsc_name";
            /// <summary>
            /// MODIFIED_ON has no "fsc_" prefix, unlike the audit's own columns. The same
            /// "modifiedon" string appears in FMCertificateHolder, Language and
            /// MainCommercialTimberNonTimberSpecies, so one column name is reused across those
            /// tables and the table is chosen only by ENTITY_NAME.
            /// </summary>
            public const string MODIFIED_ON = "modifiedon";
            public const string ORGANIZATION_ID = "fsc_organizationid";
            public const string AUDIT_TYPE = "fsc_audittype";
            public const string AUDIT_MODE = "fsc_auditmode";
            public const string MODE_JUSTIFY = "fsc_modejustification";
            public const string AUDIT_START_DATE = "fsc_auditstartdate";
            public const string AUDIT_FINISH_DATE = "fsc_auditfinishdate";
            public const string AUDIT_REPORT_FINISH_DATE = "fsc_auditreportfinishdate";
            /// <summary>
            /// ORIGINAL_LANG_ID and ORIGINAL_AUDIT_LANGUAGE hold the identical string, so both
            /// members address one column; LANGUAGE and LANGUAGE_ID are paired the same way. Either
            /// alias reads or writes the same value. A rename has to update both members, or they
            /// will silently point at different columns.
            /// </summary>
            public const string ORIGINAL_LANG_ID = "fsc_originalauditlanguageid";
            public const string DEST_LANG_ID = "fsc_destinationlanguageid";
            public const string EMAIL_REMINDER_IDS = "fsc_emailreminderids";
            /// <summary>
            /// CERTIFICATE_HOLDER_FK carries the same string as FMCertificateHolder.ENTITY_NAME,
            /// and CERTIFICATE_HOLDER_ID matches FMCertificateHolder.ID and
            /// ForestManagementGroup.CERTIFICATE_HOLDER_ID. Keep these values in step with those
            /// classes if any of them is renamed.
            /// </summary>
            public const string CERTIFICATE_HOLDER_FK = "fsc_certificateholder";
            public const string CERTIFICATE_HOLDER_ID = "fsc_certificateholderid";
            public const string DATE_OF_REPORT = "fsc_dateofreport";
            public const string FIRST_EMAIL_REMINDER_DATE = "fsc_firstemailreminderdate";
            public const string SECOND_EMAIL_REMINDER_DATE = "fsc_secondauditreminderdate";
            public const string ORIGINAL_AUDIT_LANGUAGE = "fsc_originalauditlanguageid";
            public const string LANGUAGE = "fsc_languageid";
            public const string TOTAL_PERSON_DAYS = "fsc_totalpersondays";
            public const string DIFFICULTIES_IDENTIFIED_DURING_EVALUATION = "fsc_difficultiesidentifiedduringevaluation";
            /// <summary>
            /// Many fields here come in pairs in which a second member ends in _OTHER or
            /// _OTHER_SPECIFY. Examples are this pair, AUDITOR_RECOMMENDATION_CH with its _OTHER,
            /// SAMPLING_SYSTEM_EMPLOYED_FOR_AUDIT with SAMPLING_SYSTEM_OTHER_SPECIFY, and the
            /// MEANS_OF_ENGAGEMENT, GEO_TOOLS and ENGAGED_STAKEHOLDER pairs. Each half has its own
            /// distinct string, so writing one column never fills the other.
            /// </summary>
            public const string CONDITIONS_FOR_CERTIFICATION_DECISION = "fsc_conditionsassociatedwithcertificationde";
            public const string CONDITIONS_FOR_CERTIFICATION_DECISION_OTHER = "fsc_conditionsforcertificationdecision";
            public const string AUDITOR_RECOMMENDATION_CH = "fsc_opt_auditorsrecommendationforchmgmtsystem";
            public const string AUDITOR_RECOMMENDATION_CH_OTHER = "fsc_auditorsrecommendationforch";
            public const string LEAD_AUDIT_OPINION = "fsc_leadauditoropinion";
            public const string CERTIFICATION_DECISION = "fsc_certificationdecision";
            public const string DECISION_DETAIL = "fsc_decisiondetail";
            public const string DECISION_DATE = "fsc_decisiondate";
            public const string DECISION_MAKING_ENTITY = "fsc_decisionmakingentity";
            public const string CHANGE_OF_SCOPE_SINCE_PREVIOUS_AUDIT = "fsc_changeofscopesincepreviousaudit";
            public const string CHANGE_OF_SCOPE_SINCE_PREVIOUS_AUDIT_DESCRIPTION = "fsc_changeofscopesincepreviousauditdescriptio";
            public const string STANDARD_USED_FOR_EVALUATION = "fsc_standardusedforevaluation";
            public const string REFERENCE_TO_STANDARD_USED = "fsc_referencetostandardused";
            public const string RELATED_STANDARD_USED_FOR_EVALUATION = "fsc_relatedstandardusedforevaluation";
            public const string HTTP_LINK_TO_STANDARD_USED = "fsc_httplinktostandardused";
            public const string ADAPTATION_PROCESS_OF_CB_INTERIM_STANDARD = "fsc_adaptationprocessofcbinterimstandard";
            public const string SAMPLING_SYSTEM_EMPLOYED_FOR_AUDIT = "fsc_samplingsystememployedforaudit";
            public const string SAMPLING_SYSTEM_OTHER_SPECIFY = "fsc_samplingsystemothersspecify";
            public const string RATIONALE_FOR_SELECTION_OF_MU_MEMBERS = "fsc_rationaleforselectionofmumembers";
            public const string DOCUMENT_REVIEWED_DURING_THIS_AUDIT = "fsc_documentreviewedduringthisaudit";
            public const string DOCUMENT_REVIEWED_OTHER_SPECIFY = "fsc_documentreviewdbyotherspecify";
            public const string ADDITIONAL_TECHNIQUES_EMPLOYED_FOR_EVALUATION = "fsc_additionaltechniquesemployedforevaluation";
            /// <summary>
            /// The counts, wages, surcharges and percentages from here through
            /// PERCENTAGE_OF_TREES_RETAINED_IN_CLEARCUTS_ORHAR are each a separate column. This
            /// class gives only their names; their value types and units are not set here.
            /// </summary>
            public const string NUMBER_OF_ACCIDENTS_SINCE_PREVIOUS_AUDIT = "fsc_numberofaccidentssincepreviousaudit";
            public const string AVERAGE_WAGE_FOR_MALE_WORKERS = "fsc_averagewageformaleworkers";
            public const string AVERAGE_WAGE_FOR_FEMALE_WORKERS = "fsc_averagewageforfemaleworkers";
            public const string TOTAL_LOCAL_EMPLOYMENT_SINCE_PREVIOUS_AUDIT = "fsc_totallocalemploymentsincpreviousaudit";
            public const string INDIRECT_SURCHARGE_FOR_CERT_SINCE_PREV_AUDIT = "fsc_indirectsurchargeforcertsinceprevaudit";
            public const string NUMBER_OF_STAKEHOLDERS_AFFECTED__SINCE_PREVIOUS_AUDIT_PER_YEAR = "fsc_numberofstakeholdersaffectedfromoperation";
            public const string SALARY_OF_MALE_MANAGERIAL_STAFF = "fsc_salaryofmaleworkersfemalemanagerialstaff";
            public const string SALARY_OF_FEMALE_MANAGERIAL_STAFF = "fsc_salaryoffemalemanagerialstaff";
            public const string COMPENSATION_PROVIDED_TO_LOCAL_COMMUNITIES = "fsc_compensationprovidedtolocalcommunities";
            public const string PERCENTAGE_OF_TREES_RETAINED_IN_CLEARCUTS_ORHAR = "fsc_percentageoftreesretainedinclearcutsorhar";
            public const string DOCUMENT_NAME_AND_DATE_REVIEWED_DURING_THIS_AUDIT = "fsc_documentnameanddatereviewedduringthisaudi";
            public const string FIRST_STAKEHOLDER_CONSULT_DATE_FOR_THIS_AUDIT = "fsc_firststakeholderconsultdateforthisaudit";
            public const string MEANS_OF_ENGAGEMENT = "fsc_meansofengagement";
            public const string MEANS_OF_ENGAGEMENT_OTHER_SPECIFY = "fsc_meansofengagementotherspecify";
            public const string GEO_TOOLS = "fsc_geographicallyrelevanttoolsemployedbythea";
            public const string GEO_TOOLS_OTHER_SPECIFY = "fsc_geographicallyrelevanttoolsotherspleasesp";
            public const string ENGAGED_STAKEHOLDER_GROUPS = "fsc_engagedstakeholdergroups";
            public const string ENGAGED_STAKEHOLDER_OTHER_SPECIFY = "fsc_engagedgroupsbyotherspecify";
            public const string LANGUAGE_ID = "fsc_languageid";
            public const string NFSSINS_CODE = "fsc_codesofnfssins";
            public const string ORIGINAL_AUDIT_ID = "fsc_originalauditid";
            /// <summary>
            /// UNIT_OF_AREA, UNIT_OF_VOLUME, UNIT_OFPESTICIDE and UNIT_OF_WEIGHT are four separate
            /// audit-level columns. Other tables, such as FMCertificateHolder, MU_RMU, HCVList and
            /// PesticideUseSincePreviousAudit, also declare their own _UNIT columns next to
            /// individual values.
            /// </summary>
            public const string UNIT_OF_AREA = "fsc_unitofarea";
            public const string UNIT_OF_VOLUME = "fsc_unitofvolume";
            public const string UNIT_OFPESTICIDE = "fsc_unitofpesticide";
            public const string UNIT_OF_WEIGHT = "fsc_unitofweight";
            /// <summary>
            /// TRANSLATOR_ID sits on the audit row, while CBContact.TRANSLATOR is a separate column
            /// on contacts; their strings differ, so neither member can stand in for the other.
            /// </summary>
            public const string TRANSLATOR_ID = "fsc_translatorid";
            public const string IS_PROOFREAD = "fsc_isproofread";
            public const string IS_PUBLISHED = "fsc_ispublishedforprs";
            /// <summary>
            /// Three parallel pairs follow for GML, MURMU and MAINCOMM: an IS_*_BULKUPLOAD member
            /// and an IS_*_UPLOADED member for each. That makes six distinct columns with no shared
            /// strings. The stored names differ in shape from the member names; for example
            /// IS_GML_BULKUPLOAD is "fsc_isgmluploadbyexcel". Look the value up rather than
            /// deriving it.
            /// </summary>
            public const string IS_GML_BULKUPLOAD = "fsc_isgmluploadbyexcel";
            public const string IS_MURMU_BULKUPLOAD = "fsc_ismurmuuploadbyexcel";
            public const string IS_MAINCOMM_BULKUPLOAD = "fsc_ismaincommercialuploadbyexcel";
            public const string IS_GML_UPLOADED = "fsc_isgmlexceluploaded";
            public const string IS_MURMU_UPLOADED = "fsc_ismurmuexceluploaded";
            public const string IS_MAINCOMM_UPLOADED = "fsc_ismaincommexceluploaded";
            public const string IS_FETCHED = "fsc_isfetched";


        }

        /// <summary>
        /// Column names for audit findings. FINDING_ID is the key column, and FINDING_NO and
        /// UNIQUE_FINDING_NO are two separate columns, so a number written to one is not reflected
        /// in the other. NonConformitiesRaisedFromAuditFunding reuses the same strings for all
        /// twelve of its columns besides ENTITY_NAME, so field-name code can serve both classes
        /// while the table name still differs.
        /// </summary>
        public class AuditFindings
        {
            public const string ENTITY_NAME = "fsc_auditfindings";
            public const string FINDING_ID = "fsc_auditfindingsid";
            public const string FINDING_NO = "fsc_findingno";
            public const string DUE_DATE = "fsc_duedate";
            public const string GRADING = "fsc_grading";
            public const string OPEN_CLOSED = "fsc_openclosed";
            public const string STANDARD = "fsc_standard";
            public const string CLAUSE_NUMBER = "fsc_clausenumber";
            public const string REQUIREMENT = "fsc_requirement";
            public const string DESCRIPTION_OF_AUDIT_FINDING = "fsc_descriptionofauditfinding";
            public const string CORRECTIVE_ACTION_TAKEN_BY_AUDITEE = "fsc_correctiveactiontakenbyauditee";
            public const string CBREVIEW_TO_CORRECTIVE_ACTIONS = "fsc_cbreviewtocorrectiveactions";
            public const string OTHER_OBSERVATIONS_OR_OPPORTUNITIES_FOR_IMPROVEMENT = "fsc_otherobservationsoropportunitiesforimprov";
            /// <summary>
            /// CREATED_ON uses the unprefixed "createdon" name, as does
            /// NonConformitiesRaisedFromAuditFunding.CREATED_ON. ISSUE_DATE and CLOSED_DATE have no
            /// counterpart in that class.
            /// </summary>
            public const string CREATED_ON = "createdon";
            public const string ISSUE_DATE = "fsc_issuedate";
            public const string CLOSED_DATE = "fsc_closeddate";
            public const string UNIQUE_FINDING_NO = "fsc_uniquefindingnumber";


        }

        /// <summary>
        /// Column names for log rows, which keep a field name, a record id, old and new values, an
        /// action and an email in separate columns. AUDIT_ENTITY_NAME and FIELD_NAME use the
        /// strings "fsc_entityname" and "fsc_fieldname", the same as
        /// ContentControl.LINKED_ENTITY_NAME and LINKED_FIELD_NAME. AUDIT_ID matches Audit.ID, and
        /// FSC_LICENSE_CODE matches FMCertificateHolder.FSC_LICENSE_CODE.
        /// </summary>
        public class AuditLogs
        {
            public const string ENTITY_NAME = "fsc_auditlogs";
            public const string FIELD_NAME = "fsc_fieldname";
            public const string RECORD_ID = "fsc_recordid";
            public const string NEW_VALUE = "fsc_newvalue";
            public const string OLD_VALUE = "fsc_oldvalue";
            public const string ACTION = "fsc_action";
            public const string EMAIL = "fsc_email";
            public const string AUDIT_ENTITY_NAME = "fsc_entityname";
            public const string FSC_LICENSE_CODE = "fsc_fsclicensecode";
            public const string AUDIT_ID = "fsc_auditid";
            public const string CH_ID = "fsc_chid";
            /// <summary>
            /// MODIFIED_BY and CREATED_BY carry no "fsc_" prefix, unlike the log's own columns
            /// above them.
            /// </summary>
            public const string MODIFIED_BY = "modifiedby";
            public const string CREATED_BY = "createdby";


        }

        /// <summary>
        /// Column names of the certificate-holder table, the largest group in this file. Several
        /// members alias one column: CODE and CERTIFICATE_CODE, DATE_FROM and FROM, and DATE_TO and
        /// TO each share a string, so either name reaches the same value. NAME
        /// ("fsc_fmcertificateholderid") and ID ("fsc_certificateholderid") are different columns
        /// despite their similar strings. ACCOUNT_ID matches CBCodeMapping.CB_ID.
        /// </summary>
        public class FMCertificateHolder
        {
            public const string ENTITY_NAME = "fsc_certificateholder";
            public const string ID = "fsc_certificateholderid";
            public const string ACCOUNT_ID = "fsc_accountid";
            public const string NAME = "fsc_fmcertificateholderid";
            public const string CERTIFICATE_TYPE = "fsc_fmcertificatetype";
            public const string CODE = "fsc_certificatecode";
            public const string FORMER_CODE = "fsc_formercertificatecode";
            public const string CERTIFICAT_HOLDER_NAME = "fsc_certificateholdername";
            public const string MODIFIED_ON = "modifiedon";
            /// <summary>
            /// These address, contact and country strings are the same as SponsorInformation's
            /// matching members. CertificationBody instead uses "address1_" names for its address,
            /// with only COUNTRY shared.
            /// </summary>
            public const string ADDRESS_LINE1 = "fsc_addressline1";
            public const string ADDRESS_CITY = "fsc_addresscity";
            public const string POSTAL_CODE = "fsc_addresspostalcode";
            public const string STATE_OR_PROVINCE = "fsc_addressstateorprovince";
            public const string COUNTRY = "fsc_country";
            public const string LOCAL_COUNTRY_NAME = "fsc_localcountryname";
            public const string CONTACT_PERSON = "fsc_contactperson";
            public const string EMAIL = "fsc_email";
            public const string TELEPHONE = "fsc_telephone";
            public const string WEBSITE = "fsc_website";
            public const string CERTIFICATE_CODE = "fsc_certificatecode";
            public const string FSC_LICENSE_CODE = "fsc_fsclicensecode";
            public const string CERTIFICATIONDATE = "fsc_certificationdate";
            public const string DATE_FROM = "fsc_datefrom";
            public const string DATE_TO = "fsc_dateto";
            /// <summary>
            /// Five measured values here each have a matching _UNIT column further down:
            /// TOTAL_AREA_UNDER_EVALUATION, OVERLAPPING_CERTIFIED_AREA,
            /// EXCLUDED_AREA_FROM_CH_SCOPE, TOTAL_GROWING_STOCK_BROADLEAVES and
            /// TOTAL_GROWING_STOCK_CONIFERS. A value and its unit are stored apart, so any code
            /// that writes one and not the other leaves them out of step.
            /// </summary>
            public const string TOTAL_AREA_UNDER_EVALUATION = "fsc_totalareaunderevaluation";
            public const string OVERLAPPING_CERTIFIED_AREA = "fsc_overlappingcertifiedarea";
            public const string FOREST_ZONE = "fsc_forestzone";
            public const string MALE_FOREST_WORKERS = "fsc_maleforestworkers";
            public const string FEMALE_FOREST_WORKERS = "fsc_femaleforestworkers";
            public const string THIRD_PARTIES_RELATED = "fsc_thirdpartiesrelated";
            public const string THIRD_PARTY_DESCRIPTION = "fsc_thirdpartydescription";
            public const string EXCLUDED_AREA_FROM_CH_SCOPE = "fsc_excludedareafromchscope";
            public const string TOTAL_GROWING_STOCK_BROADLEAVES = "fsc_totalgrowingstockbroadleaves";
            public const string TOTAL_GROWING_STOCK_CONIFERS = "fsc_totalgrowingstockconifers";
            public const string ECOSYSTEM_SERVICES_IN_SCOPE = "fsc_ecosystemservicesinscope";
            public const string LEGISLATIVE_ADMINISTRATIVE_LANDUSE_CONTEXT = "fsc_legislativeadministrativelandusecontext";
            public const string ROLES_OF_RESPONSIBLE_GOVERNMENT_AGENCIES = "fsc_rolesofresponsiblegovernmentagencies";
            public const string OWNERSHIP_AND_USE_RIGHTS_EXTERNAL_PARTIES_LAND = "fsc_ownershipanduserightsexternalpartiesland";
            /// <summary>
            /// Ten fields in this class are paired with an _OTHERS column: non-forestry activities,
            /// services to local communities, adjacent lands profile, use of contractors, species
            /// selection rationale, harvesting technique, environmental safeguards, monitoring
            /// methods, marking system and forest gate. Each _OTHERS member has its own string.
            /// </summary>
            public const string NONFORESTRY_ACTIVITIES_IN_AREA_EVALUATED = "fsc_nonforestryactivitiesinareaevaluated";
            public const string NONFORESTRY_ACTIVITIES_IN_AREA_EVALUATED_OTHERS = "fsc_nonforestryactivitiesareaevaluatedothers";
            public const string SERVICES_PROVIDED_TO_LOCAL_COMMUNITIES = "fsc_servicesprovidedtolocalcommunities";
            public const string SERVICES_PROVIDED_TO_LOCAL_COMMUNITIES_OTHERS = "fsc_servicesprovidedtolocalcommunitiesothers";
            public const string DESC_OF_FOREST_AREA_CHHAS_RESPONSIBILITY = "fsc_descofforestareachhasresponsibility";
            public const string FOREST_MANAGEMENT_OBJECTIVES = "fsc_forestmanagementobjectives";
            public const string LAND_USE_AND_OWNERSHIP_STATUS = "fsc_landuseandownershipstatus";
            public const string SOCIO_ECONOMIC_CONDITIONS = "fsc_socioeconomicconditions";
            public const string FOREST_COMPOSITION_DESCRIPTION = "fsc_forestcompositiondescription";
            public const string ADJACENTLANDSPROFILE = "fsc_adjacentlandsprofile";
            public const string ADJACENT_LANDS_PROFILE_OTHERS = "fsc_adjacentlandsprofileothers";
            public const string CHMANAGEMENT_STRUCTURE = "fsc_chmanagementstructure";
            public const string DIVISION_OF_FOREST_MANAGEMENT_RESPONSIBILITIES = "fsc_divisionforestmanagementresponsibilities";
            public const string USE_OF_CONTRACTORS_BY_CH = "fsc_useofcontractorsbych";
            public const string USE_OF_CONTRACTORS_BY_CH_OTHERS = "fsc_useofcontractorsbychothers";
            public const string TRAINING_PROVISION_IMPLEMENTED_BY_CH = "fsc_trainingprovisionimplementedbych";
            public const string SPECIES_SELECTION_RATIONALE = "fsc_speciesselectionrationale";
            public const string SPECIES_SELECTION_RATIONALE_OTHERS = "fsc_speciesselectionrationaleothers";
            public const string SILVICULTURAL_SYSTEM_IMPLEMENTED = "fsc_silviculturalsystemimplemented";
            public const string HARVESTING_OPERATION_TECHNIQUE = "fsc_harvestingoperationtechnique";
            public const string HARVESTING_OPERATION_TECHNIQUE_OTHERS = "fsc_harvestingoperationtechniqueothers";
            public const string SAFEGUARD_OF_FOREST_OPERATION_TO_ENVIRONMENT = "fsc_safeguardofforestoperationtoenvironme";
            public const string SAFEGUARD_OF_FOREST_OPERATION_TO_ENVIRONMENT_OTHERS = "fsc_safeguardofforestoperationtoenvothers";
            public const string ELABORATION_OF_ENVIRONMENTAL_SAFEGUARDS = "fsc_elaborationofenvironmentalsafeguards";
            public const string MANAGEMENT_STRATEGY_OF_ENDANGERED_SPECIES = "fsc_managementstrategyofendangeredspecies";
            public const string FOREST_MONITORING_METHODS_IMPLEMENTED_BY_CH = "fsc_forestmonitoringmethodsimplementedbyc";
            public const string FOREST_MONITORING_METHODS_IMPLEMENTED_BY_CH_OTHERS = "fsc_forestmonitoringmethodsimplbychothers";
            public const string ELABORATION_MONITORING_GROWTH_YIELD = "fsc_elaborationmonitoringgrowthyield";
            public const string ENVIRONMENTAL_AND_SOCIAL_IMPACTS = "fsc_environmentalandsocialimpacts";
            public const string ASSUMPTIONS_ESTIMATE_MAX_SUSTAINABLE_YIELD = "fsc_assumptionsestimatemaxsustainableyield";
            public const string SOURCE_DATA_ON_WHICH_ESTIMATES_ARE_BASED = "fsc_sourcedataonwhichestimatesarebased";
            public const string FIRE_CONTROL_PREVENTION_INVESTMENTS = "fsc_firecontrolpreventioninvestments";
            public const string HOW_MU_MEET_ELIGIBILITY_CRITERIA_AS_SLIMF = "fsc_howmumeeteligibilitycriteriaasslimf";
            public const string RISK_OF_NON_CERTIFIED_SOURCES_MIXED_WITH_PRODUCTS = "fsc_riskofnoncertifiedsourcesmixedwithproduct";
            public const string CONTROL_SYSTEMS_IN_PLACE_FOR_ADDRESSING_RISK = "fsc_controlsystemsinplaceforaddressingrisk";
            public const string MARKING_SYSTEM_FOR_IDENTIFYING_PRODUCTS = "fsc_markingsystemforidentifyingproducts";
            public const string MARKING_SYSTEM_FOR_IDENTIFYING_PRODUCTS_OTHERS = "fsc_markingsystemforidentifyingproductsothers";
            public const string CHAIN_OF_CUSTODY_DOCUMENTATION = "fsc_chainofcustodydocumentation";
            public const string FOREST_GATE_OF_CERTIFIEDPRODUCT = "fsc_forestgateofcertifiedproduct";
            public const string FOREST_GATE_OF_CERTIFIEDPRODUCT_OTHERS = "fsc_forestgateofcertifiedproductothers";
            public const string MAIN_OBSTACLE_TO_MEETFSCCERTIFICATION_REQUIREMENT = "fsc_mainobstacletomeetfsccertificationrqmt";
            public const string MAIN_CHANGES_INCURRED_AFTER_FSCCERTIFICATION = "fsc_mainchangesincurredafterfsccertification";
            public const string REDUCED_IMPACT_LOGGING_PRACTISES = "fsc_reducedimpactloggingpractises";
            public const string REDUCED_IMPACT_FOR_FOREST_ROAD_NETWORK = "fsc_reducedimpactforforestroadnetwork";
            public const string MAIN_STRENGTH_AND_WEAKNESS_CONFIRMITY = "fsc_mainstrengthsandweaknesseswrtconformity";
            public const string TOTAL_NUMBER_OF_MU_SCOPE_OF_CERTIFICATE = "fsc_totalnumberofmusinthescopeofcertificate";
            public const string TOTAL_AREA_UNDER_EVALUATION_UNIT = "fsc_totalareaunderevaluationunit";
            public const string EXCLUDED_AREA_FROM_CH_SCOPE_UNIT = "fsc_excludedareafromchscopeunit";
            public const string TOTAL_GROWING_STOCK_BROADLEAVES_UNIT = "fsc_totalgrowingstockbroadleavesunit";
            public const string TOTAL_GROWING_STOCK_CONIFERS_UNIT = "fsc_totalgrowingstockconifersunit";
            public const string OVERLAPPING_CERTIFIED_AREA_UNIT = "fsc_overlappingcertifiedareaunit";
            public const string FROM = "fsc_datefrom";
            public const string TO = "fsc_dateto";
            public const string SHOW_GML = "fsc_enablegroupmemberlist";
            public const string SHOW_FMG = "fsc_showfmginprs";
            public const string AREA_CERTIFIED_PEFC = "fsc_areacertifiedpefc";
            public const string AREA_CERTIFIED_SFI = "fsc_areacertifiedsfi";
            public const string AREA_CERTIFIED_OTHERS = "fsc_areacertifiedothers";
            public const string AREA_CERTIFIED_OTHERS_SPECIFY = "fsc_areacertifiedothersspecify";
            public const string EXCLUDE_AREA_ACCORDING = "fsc_accordingtofscpol20003";
            public const string EXCLUDE_AREA_OTHER = "fsc_areaofforestexcludedbyother";
            public const string EXCLUDE_AREA_OTHER_SPECIFY = "fsc_areaofforestexcludedbyotherspeciffy";
        }


        /// <summary>
        /// Column names for certification bodies. The table name "account" and most columns have no
        /// "fsc_" prefix, but COUNTRY and ORGTYPE do. COUNTRY's "fsc_country" is the same string
        /// used by FMCertificateHolder, SponsorInformation and StandardCodes, while the address
        /// columns follow a different naming form from those classes.
        /// </summary>
        public class CertificationBody
        {
            public const string ENTITY_NAME = "account";
            public const string ID = "accountid";
            public const string CB_NAME = "name";
            public const string OWNER = "ownerid";
            /// <summary>
            /// CB_CONTACT and PRIMARY_CONTACT_ID are two distinct columns with different strings,
            /// so setting one leaves the other unchanged.
            /// </summary>
            public const string CB_CONTACT = "adx_createdbyportalcontactid";
            public const string PRIMARY_CONTACT_ID = "primarycontactid";
            public const string WEBSITE = "websiteurl";
            public const string ADDRESS_LINE1 = "address1_line1";
            public const string ADDRESS_CITY = "address1_city";
            public const string POSTAL_CODE = "address1_postalcode";
            public const string STATE_OR_PROVINCE = "address1_stateorprovince";
            public const string COUNTRY = "fsc_country";
            public const string EMAIL = "emailaddress1";
            public const string TELEPHONE = "telephone1";
            public const string ORGTYPE = "fsc_organizationtype";

        }


        /// <summary>
        /// Column names for contacts. EMAIL and EMAIL_ADDRESS are different columns
        /// ("emailaddress1" and "emailaddress2"), so picking the wrong member reads or writes the
        /// other address. CUSTOMER_ID and ACCOUNT_ID are likewise separate columns. TRANSLATOR,
        /// CBSTAFF and USERNANAGEMENT are "fsc_" columns added beside the unprefixed ones.
        /// </summary>
        public class CBContact
        {
            public const string ENTITY_NAME = "contact";
            public const string ID = "contactid";
            public const string OWNER = "ownerid";
            public const string CUSTOMER_ID = "parentcustomerid";
            public const string ACCOUNT_ID = "accountid";
            public const string CONTACT_TYPE = "fsc_contacttype";
            public const string COMPANY_PARTNER_ID = "msa_managingpartnerid";
            public const string CONTACT_PERSON = "address1_primarycontactname";
            public const string EMAIL = "emailaddress1";
            public const string EMAIL_ADDRESS = "emailaddress2";
            public const string TELEPHONE = "address1_telephone1";
            public const string TRANSLATOR = "fsc_translator";
            public const string CBSTAFF = "fsc_cbstaff";
            public const string USERNANAGEMENT = "fsc_usermanagement";
            public const string FULLNAME = "fullname";
        }


        /// <summary>
        /// CB_ID uses "fsc_accountid", the same string as FMCertificateHolder.ACCOUNT_ID. CB_NAME
        /// uses "fsc_name", a string that also appears as NAME in Audit, Language,
        /// MainCommercialTimberNonTimberSpecies, ForestManagementGroup, PersonnelAuditTeam,
        /// ContentControl and CountryConstraint. A shared column name is harmless because the table
        /// is fixed by ENTITY_NAME.
        /// </summary>
        public class CBCodeMapping
        {
            public const string ENTITY_NAME = "fsc_cbcodemapping";
            public const string CB_CODE = "fsc_cbcode";
            public const string CB_ID = "fsc_accountid";
            public const string CB_NAME = "fsc_name";
            public const string CB_OWNER = "ownerid";
        }


        /// <summary>
        /// ID's "fsc_languageid" is also Audit.LANGUAGE_ID and ContentControl.LANGUAGE_ID, so those
        /// two tables use the language table's key column name. CODE and NAME are separate columns.
        /// </summary>
        public class Language
        {
            public const string ENTITY_NAME = "fsc_language";
            public const string ID = "fsc_languageid";
            public const string NAME = "fsc_name";
            public const string CODE = "fsc_code";
            public const string MODIFIED_ON = "modifiedon";
        }

        /// <summary>
        /// SpeciesId and TaxonName have the same strings as Species.FM_SPECIESID and
        /// Species.FM_TAXONNAME, and IS_UPDATE matches Species.IS_UPDATED. Species, TaxonName and
        /// NAME are three distinct columns. PRODUCT_CODE, PRODUCT_CODE_OTHER and PRODUCT_CODE_NTFP
        /// are three separate columns; the last one equals NTFP.PRODUCT_CODE_OF_NTFP.
        /// </summary>
        public class MainCommercialTimberNonTimberSpecies
        {
            public const string ENTITY_NAME = "fsc_maincommercialtimbernontimberspecies";
            public const string ID = "fsc_maincommercialtimbernontimberspeciesid";
            public const string NAME = "fsc_name";
            public const string SpeciesId = "fsc_fmspeciesid";
            public const string TaxonName = "fsc_taxonname";
            public const string Species = "fsc_species";
            public const string PRODUCT_CODE = "fsc_productcode";
            public const string PRODUCT_CODE_OTHER = "fsc_productcodeother";
            public const string PRODUCT_CODE_NTFP = "fsc_productcodeofntfp";
            public const string TRADE_NAME = "fsc_tradename";
            public const string REMARK = "fsc_remark";
            /// <summary>
            /// NTFP uses "fsc_ntfp", the same string as NTFP.ENTITY_NAME and EntityName.NTFP. Here
            /// it names a column of this table, not the table itself.
            /// </summary>
            public const string NTFP = "fsc_ntfp";
            /// <summary>
            /// CURRENT_ANNUAL_HARVEST and SOLD_WITH_FSC_CLAIMS_INCE_PREVIOUS_AUDIT each have a
            /// separate _UNIT column. The stored name for the sold-with-claims unit ends in "uni",
            /// so copy it exactly.
            /// </summary>
            public const string CURRENT_ANNUAL_HARVEST = "fsc_currentannualharvest";
            public const string CURRENT_ANNUAL_HARVEST_UNIT = "fsc_currentannualharvestunit";
            public const string ANNUAL_ALLOWABLE_CUT = "fsc_annualallowablecut";
            public const string SOLD_WITH_FSC_CLAIMS_INCE_PREVIOUS_AUDIT = "fsc_soldwithfscclaimsincepreviousaudit";
            public const string SOLD_WITH_FSC_CLAIMS_INCE_PREVIOUS_AUDIT_UNIT = "fsc_soldwithfscclaimsincepreviousaudituni";
            public const string MODIFIED_ON = "modifiedon";
            public const string IS_UPDATE = "fsc_isupdated";
        }

        /// <summary>
        /// Column names for pesticide use records. This table,
        /// "fsc_pesticideusesincepreviousaudit", is a different table from Pesticides
        /// ("fsc_pesticide"). QUANTITY_IN_KG and QUANTITY_UNIT are separate columns.
        /// APPLIED_AREA_UNIT's stored name gains "pesticide", so it does not follow the
        /// APPLIED_AREA string. SUMMARY_OF_ESRA_IF_APPLICABLE and
        /// ENVIRONMENTAL_AND_SOCIAL_RISK_ASSMT_ESRA are distinct columns.
        /// </summary>
        public class PesticideUseSincePreviousAudit
        {
            public const string ENTITY_NAME = "fsc_pesticideusesincepreviousaudit";
            public const string ACTIVE_INGREDIENT = "fsc_activeingredient";
            public const string DEROGATION = "fsc_derogation";
            public const string APPLIED_AREA = "fsc_appliedarea";
            public const string APPLIED_AREA_UNIT = "fsc_pesticideappliedareaunit";
            public const string REASON_OF_USE = "fsc_reasonofuse";
            public const string QUANTITY_IN_KG = "fsc_quantityinkgs";
            public const string QUANTITY_UNIT = "fsc_quantityunit";
            public const string SUMMARY_OF_ESRA_IF_APPLICABLE = "fsc_summaryofesraifapplicable";
            public const string ENVIRONMENTAL_AND_SOCIAL_RISK_ASSMT_ESRA = "fsc_environmentalandsocialriskassmtesra";
        }


        /// <summary>
        /// Column names of MU/RMU rows; ENTITY_NAME equals EntityName.MU_FMU even though the member
        /// names differ. Twelve measured values each have a _UNIT column right after them, from
        /// NATURAL_FOREST_AREA through AREA_WITH_ECOSYSTEM_SERVICES_CLAIM, including
        /// ANNUAL_ALLOWABLE_CUT. Keep each pair together when adding or renaming fields.
        /// </summary>
        public class MU_RMU
        {
            public const string ENTITY_NAME = "fsc_mu_rmu";
            public const string MU_RMU_NAME = "fsc_mu_rmuname";
            public const string TENURE_OWNERSHIP = "fsc_tenureownership";
            public const string TENURE_MANAGEMENT = "fsc_tenuremanagement";
            /// <summary>
            /// CENTROID_LONGITUDE and CENTROID_LATITUDE are two separate columns, listed here with
            /// longitude first.
            /// </summary>
            public const string CENTROID_LONGITUDE = "fsc_centroidlongitude";
            public const string CENTROID_LATITUDE = "fsc_centroidlatitude";
            public const string SLIMF_TYPE = "fsc_slimftype";
            public const string FORESTZONE = "fsc_forestzone";
            public const string NATURAL_FOREST_AREA = "fsc_naturalforestarea";
            public const string NATURAL_FOREST_AREA_UNIT = "fsc_naturalforestareaunit";
            public const string TOTAL_PRODUCTION_AREA = "fsc_totalareaofproductionforest";
            public const string TOTAL_PRODUCTION_AREA_UNIT = "fsc_totalareaofproductionforestunit";
            public const string TOTAL_NONPRODUCTION_AREA = "fsc_totalareaofnonproductionforest";
            public const string TOTAL_NONPRODUCTION_AREA_UNIT = "fsc_totalareaofnonproductionforestunit";
            public const string PLANTATION_AREA = "fsc_plantationarea";
            public const string PLANTATION_AREA_UNIT = "fsc_plantationareaunit";
            public const string REPLANTED_FOREST_AREA = "fsc_replantedforestarea";
            public const string REPLANTED_FOREST_AREA_UNIT = "fsc_replantedforestareaunit";
            public const string NATURAL_REGENERATED_FOREST_AREA = "fsc_naturalregeneratedforestarea";
            public const string NATURAL_REGENERATED_FOREST_AREA_UNIT = "fsc_naturalregeneratedforestareaunit";
            public const string CONSERVATION_AREA = "fsc_conservationarea";
            public const string CONSERVATION_AREA_UNIT = "fsc_conservationareaunit";
            public const string STRICTLY_PROTECTED_AREA = "fsc_strictlyprotectedarea";
            public const string STRICTLY_PROTECTED_AREA_UNIT = "fsc_strictlyprotectedareaunit";
            public const string NTFP_AREA = "fsc_ntfparea";
            public const string NTFP_AREA_UNIT = "fsc_ntfpareaunit";
            public const string TOTAL_AREA_OF_RUMRU = "fsc_totalareaofrumru";
            public const string TOTAL_AREA_OF_RUMRU_UNIT = "fsc_totalareaofrumruunit";
            public const string ANNUAL_ALLOWABLE_CUT = "fsc_annualallowablecut";
            public const string ANNUAL_ALLOWABLE_CUT_UNIT = "fsc_annualallowablecutunit";
            public const string AREA_WITH_ECOSYSTEM_SERVICES_CLAIM = "fsc_areawithecosystemservicesclaim";
            public const string AREA_WITH_ECOSYSTEM_SERVICES_CLAIM_UNIT = "fsc_areawithecosystemservicesclaimunit";
            /// <summary>
            /// BULK_UPDATE and GROUP_MEMBER_NAMES share their strings with
            /// GroupMemberList.BULK_UPDATE and GROUP_MEMBER_NAME. The plural member name still maps
            /// to the singular stored name "fsc_groupmembername".
            /// </summary>
            public const string BULK_UPDATE = "fsc_bulkupdate";
            public const string GROUP_MEMBER_NAMES = "fsc_groupmembername";
        }

        /// <summary>
        /// Column names of HCV rows: main and secondary attributes are separate columns, and
        /// HCV_AREA has its own HCV_AREA_UNIT.
        /// </summary>
        public class HCVList
        {
            public const string ENTITY_NAME = "fsc_hcvlist";
            public const string MAIN_HCV_ATTRIBUTE = "fsc_mainhcvattribute";
            public const string SECONDARY_HCV_ATTRIBUTE = "fsc_secondaryhcvattribute";
            public const string HCV_AREA = "fsc_hcvarea";
            public const string HCV_AREA_UNIT = "fsc_hcvareaunit";
            public const string HCV_DESCRIPTION = "fsc_hcvdescription";
        }

        /// <summary>
        /// All five columns here share strings with MainCommercialTimberNonTimberSpecies:
        /// CURRENT_ANNUAL_HARVEST, its _UNIT, PRODUCT_CODE_OF_NTFP (PRODUCT_CODE_NTFP there),
        /// SPECIES (Species there) and TRADE_NAME. Only ENTITY_NAME tells the two tables apart.
        /// </summary>
        public class NTFP
        {
            public const string ENTITY_NAME = "fsc_ntfp";
            public const string CURRENT_ANNUAL_HARVEST = "fsc_currentannualharvest";
            public const string CURRENT_ANNUAL_HARVEST_UNIT = "fsc_currentannualharvestunit";
            public const string PRODUCT_CODE_OF_NTFP = "fsc_productcodeofntfp";
            public const string SPECIES = "fsc_species";
            public const string TRADE_NAME = "fsc_tradename";
        }

        /// <summary>
        /// Column names of forest management group rows. FMG_GROUPID is the table name plus "id",
        /// following the key pattern used elsewhere, and CERTIFICATE_HOLDER_ID matches
        /// Audit.CERTIFICATE_HOLDER_ID. SAMPLING_SYSTEM_IMPLEMENTED_BY_THE_GROUPENTITY is paired
        /// with SAMPLING_SYSTEM_OTHER_SPECIFY, whose string differs from
        /// Audit.SAMPLING_SYSTEM_OTHER_SPECIFY.
        /// </summary>
        public class ForestManagementGroup
        {
            public const string ENTITY_NAME = "fsc_forestmanagementgroup";
            public const string TOTAL_NUMBER_OF_GROUPMEMBERS = "fsc_totalnumberofgroupmembers";
            public const string MORE_THAN_ONE_COUNTRY = "fsc_groupmemberslocatedinmorethanonecountry";
            public const string MAXIMUM_ANNUAL_INCREASE_OF_GROUP_MEMBERS = "fsc_maximumannualincreaseofgroupmembers";
            public const string ANNUAL_SAMPLED_MEMBERS = "fsc_annualsampledmembers";
            public const string SAMPLING_SYSTEM_IMPLEMENTED_BY_THE_GROUPENTITY = "fsc_samplingsystemimplementedbythegroupentity";
            public const string SAMPLING_SYSTEM_OTHER_SPECIFY = "fsc_samplingsystembyotherspecify";
            public const string DESCRIPTION_OF_SAMPLING_SYSTEM_EMPLOYED_TO_SELECT_MUS = "fsc_descriptionofsamplingsystememployedtosele";
            public const string RESPONSIBILITIES_FOR_IMPLEMENTATION_OF_APPLICABLE_STANDARD_GROUP_ENTITY = "fsc_responsibleforimplementingstdgroupentity";
            public const string RESPONSIBILITIES_FOR_IMPLEMENTATION_APPLICABLE_STANDARD_BY_GROUP_MEMBER = "fsc_responsibleforimplementingstdgroupmem";
            public const string RESPONSIBILITIES_INCLUDING_ECOSYSTEM_SERVICES = "fsc_responsibilitiesincludingecosystemservice";
            public const string DESCRIPTION_RESPONSIBILITIES_INCLUDING_ECOSYSTEM_SERVICES = "fsc_responsibilitiesincludingecosystemservice";
            public const string CERTIFICATE_HOLDER_ID = "fsc_certificateholderid";
            public const string FMG_GROUPID = "fsc_forestmanagementgroupid";
            /// <summary>
            /// VERSION_NO is the unprefixed "versionnumber", the same string as
            /// AuditItinerary.VERSION_NO.
            /// </summary>
            public const string VERSION_NO = "versionnumber";
            public const string NAME = "fsc_name";
        }

        /// <summary>
        /// Column names of group member rows. ADDRESS is one column, unlike the split line, city,
        /// postal and state columns in FMCertificateHolder and SponsorInformation. FOREST_AREA has
        /// its own FOREST_AREA_UNIT.
        /// </summary>
        public class GroupMemberList
        {
            public const string ENTITY_NAME = "fsc_groupmemberlist";
            public const string GROUP_MEMBER_NAME = "fsc_groupmembername";
            public const string PUBLIC_CONTACT = "fsc_publiccontact";
            public const string ADDRESS = "fsc_address";
            public const string TELEPHONE = "fsc_telephone";
            public const string EMAIL = "fsc_email";
            public const string SUBCODE = "fsc_subcode";
            public const string FOREST_AREA = "fsc_forestarea";
            public const string FOREST_AREA_UNIT = "fsc_forestareaunit";
            public const string BULK_UPDATE = "fsc_bulkupdate";

        }

        /// <summary>
        /// Column names for the audit team. ROLE and ROLE_NEW are two separate columns. PERSON_DAYS
        /// is per team row, while Audit.TOTAL_PERSON_DAYS is a separate column on the audit;
        /// nothing in this file links the two values.
        /// </summary>
        public class PersonnelAuditTeam
        {
            public const string ENTITY_NAME = "fsc_personnelauditteam";
            public const string NAME = "fsc_name";
            public const string ROLE = "fsc_role";
            public const string ROLE_NEW = "fsc_rolenew";
            public const string PERSON_DAYS = "fsc_persondays";
            public const string EDUCATION = "fsc_education";
            public const string EXPERTISE = "fsc_expertise";
            public const string FM_EXPERIENCE_IN_DAYS = "fsc_fmexperienceindays";
            public const string AUDITOR_PROFILE = "fsc_auditorprofile";
            public const string AUDITOR_UAN = "fsc_auditoruan";
        }

        /// <summary>
        /// Column names of itinerary rows. The stored names use the spelling "audititenary" for
        /// both the table and the key AUDITITINERARY_ID, and EntityName.AUDIT_ITENARY repeats it,
        /// so search by the stored spelling rather than the member name. AUDIT_ID has the same
        /// string as Audit.ID.
        /// </summary>
        public class AuditItinerary
        {
            public const string ENTITY_NAME = "fsc_audititenary";
            public const string AUDIT_ID = "fsc_auditid";
            public const string AUDIT_DATE = "fsc_auditdate";
            public const string HOURS = "fsc_hours";
            public const string MUS_OR_MEMBERS = "fsc_musormembers";
            public const string ACTIVITIES = "fsc_activities";
            public const string SITE_DETAIL = "fsc_sitedetail";
            public const string SITE_TYPE_OTHER_SPECIFY = "fsc_sitetypeotherspecify";
            public const string SITE_TYPE = "fsc_sitetype";
            public const string VERSION_NO = "versionnumber";
            public const string AUDITITINERARY_ID = "fsc_audititenaryid";
        }

        /// <summary>
        /// STAKEHOLDER_GROUP and STAKEHOLDER_GROUP_ADDED ("fsc_text_stakeholdergroup") are two
        /// separate columns. INTERVIEWED_DURING_THIS_AUDIT_PUBLIC's stored name has no "public"
        /// part. STAKE_COMMENT_ID is the table name plus "id".
        /// </summary>
        public class StakeholderComment
        {
            public const string ENTITY_NAME = "fsc_stakeholdercomment";
            public const string STAKEHOLDER_GROUP = "fsc_stakeholdergroup";
            public const string STAKEHOLDER_GROUP_ADDED = "fsc_text_stakeholdergroup";
            public const string STAKEHOLDER_ALIAS = "fsc_stakeholderalias";
            public const string STAKEHOLDERS_COMMENT = "fsc_stakeholderscomment";
            public const string NOTIFIED_BEFORE_AUDIT = "fsc_notifiedbeforeaudit";
            public const string INTERVIEWED_DURING_THIS_AUDIT_PUBLIC = "fsc_interviewedduringthisaudit";
            public const string CBS_FOLLOW_UP = "fsc_cbsfollowup";
            public const string STAKE_COMMENT_ID = "fsc_stakeholdercommentid";
        }

        /// <summary>
        /// OPEN_CLOSED has the same string as AuditFindings.OPEN_CLOSED. CLOSE_DATE is
        /// "fsc_closedate", while AuditFindings.CLOSED_DATE is "fsc_closeddate", so the two cannot
        /// share one member.
        /// </summary>
        public class ComplaintsReceived
        {
            public const string ENTITY_NAME = "fsc_complaintsreceived";
            public const string RECEIVED_DATE = "fsc_receiveddate";
            public const string FIRST_RECEIVED_BY = "fsc_firstreceivedby";
            public const string COMPLAINANT = "fsc_complainant";
            public const string COMPLAINT_DETAIL = "fsc_complaintdetail";
            public const string OPEN_CLOSED = "fsc_openclosed";
            public const string ACTIONS = "fsc_actions";
            public const string CLOSE_DATE = "fsc_closedate";

        }
        /// <summary>
        /// CLAUSE_NUMBER has the same string as AuditFindings.CLAUSE_NUMBER.
        /// </summary>
        public class Observations
        {
            public const string ENTITY_NAME = "fsc_observations";
            public const string CLAUSE_NUMBER = "fsc_clausenumber";
            public const string FINDINGS = "fsc_findings";
        }

        /// <summary>
        /// ENTITY_NAME, which ends in "auditf", equals EntityName.NON_COMFORMITY. Every other
        /// member here has the same string as its namesake in AuditFindings. That class also has
        /// FINDING_ID, ISSUE_DATE, CLOSED_DATE and UNIQUE_FINDING_NO, which this class does not
        /// declare.
        /// </summary>
        public class NonConformitiesRaisedFromAuditFunding
        {
            public const string ENTITY_NAME = "fsc_nonconformitiesraisedfromauditf";
            public const string FINDING_NO = "fsc_findingno";
            public const string DUE_DATE = "fsc_duedate";
            public const string GRADING = "fsc_grading";
            public const string OPEN_CLOSED = "fsc_openclosed";
            public const string STANDARD = "fsc_standard";
            public const string CLAUSE_NUMBER = "fsc_clausenumber";
            public const string REQUIREMENT = "fsc_requirement";
            public const string DESCRIPTION_OF_AUDIT_FINDING = "fsc_descriptionofauditfinding";
            public const string CORRECTIVE_ACTION_TAKEN_BY_AUDITEE = "fsc_correctiveactiontakenbyauditee";
            public const string CBREVIEW_TO_CORRECTIVE_ACTIONS = "fsc_cbreviewtocorrectiveactions";
            public const string OTHER_OBSERVATIONS_OR_OPPORTUNITIES_FOR_IMPROVEMENT = "fsc_otherobservationsoropportunitiesforimprov";
            public const string CREATED_ON = "createdon";
        }

        /// <summary>
        /// Column names of peer review rows: a review date and three reviewer columns.
        /// </summary>
        public class PeerReview
        {
            public const string ENTITY_NAME = "fsc_peerreview";
            public const string REVIEW_DATE = "fsc_reviewdate";
            public const string PEER_REVIEWER = "fsc_peerreviewer";
            public const string PEER_REVIEWER_EXPERTISE = "fsc_peerreviewerexpertise";
            public const string PEER_REVIEWER_COMMENT = "fsc_peerreviewercomment";
        }


        /// <summary>
        /// ENTITY_NAME equals EntityName.RESULT_EVOLUTION. DATE_OF_EVALUATION_OF_DOCUMENT,
        /// DATE_OF_VERIFICATION_OR_VALIDATION_OF_IMPACT, APPROVED_ON and VALID_UNTIL are four
        /// separate date-named columns.
        /// </summary>
        public class ResultsOfEvaluationForESImpacts
        {
            public const string ENTITY_NAME = "fsc_resultsofevaluationforesimpacts";
            public const string DATE_OF_EVALUATION_OF_DOCUMENT = "fsc_dateofevaluationofdocument";
            public const string EVALUATION_TYPE = "fsc_evaluationtype";
            public const string ECOSYSTEM_SERVICES_CLAIMS_LIST = "fsc_ecosystemservicesclaimslist";
            public const string MANAGEMENT_UNITS_COVERED_NAME = "fsc_managementunitscoveredname";
            public const string DATE_OF_VERIFICATION_OR_VALIDATION_OF_IMPACT = "fsc_dateofverificationorvalidationofimpact";
            public const string APPROVED_ON = "fsc_approvedon";
            public const string VALID_UNTIL = "fsc_validuntil";
            public const string PLACE_OF_APPROVAL = "fsc_placeofapproval";
        }

        /// <summary>
        /// Column names of sponsor rows. ES1 through ES5 are five separate columns, each addressed
        /// on its own. START_OF_SPONSORSHIP and END_OF_SPONSORSHIP are stored apart, so any
        /// ordering between them is not enforced here.
        /// </summary>
        public class SponsorInformation
        {
            public const string ENTITY_NAME = "fsc_sponsorinformation";
            public const string NAME_OF_THE_SPONSOR = "fsc_nameofthesponsor";
            public const string ADDRESS_LINE1 = "fsc_addressline1";
            public const string ADDRESS_CITY = "fsc_addresscity";
            public const string POSTAL_CODE = "fsc_addresspostalcode";
            public const string STATE_OR_PROVINCE = "fsc_addressstateorprovince";
            public const string COUNTRY = "fsc_country";
            public const string CONTACT_PERSON = "fsc_contactperson";
            public const string PHONE = "fsc_phone";
            public const string EMAIL = "fsc_email";
            public const string ES1 = "fsc_es1";
            public const string ES2 = "fsc_es2";
            public const string ES3 = "fsc_es3";
            public const string ES4 = "fsc_es4";
            public const string ES5 = "fsc_es5";
            public const string NAME_MANAGEMENT_UNITS = "fsc_namemanagementunits";
            public const string START_OF_SPONSORSHIP = "fsc_startofsponsorship";
            public const string END_OF_SPONSORSHIP = "fsc_endofsponsorship";
            public const string ADDITIONAL_COMMENTS = "fsc_additionalcomments";


        }

        /// <summary>
        /// Column names of content control rows, which tie a control to a record field through
        /// LINKED_ENTITY_NAME and LINKED_FIELD_NAME. Those use the same "fsc_entityname" and
        /// "fsc_fieldname" strings as AuditLogs. CONTENT_CONTROL_UID, NAME, TAG, TITLE and LABEL
        /// are five distinct columns. SECTION_HEADING and SECTION_HEADING_ID are separate columns,
        /// and PARENT_REPEATING_SECTION_CONTROL_ID is one more.
        /// </summary>
        public class ContentControl
        {
            public const string ENTITY_NAME = "fsc_contentcontrol";
            public const string CONTENT_CONTROL_UID = "fsc_contentcontroluid";
            public const string CONTENT_CONTROL_VALUE = "fsc_contentcontrolvalue";
            public const string CONTENT_CONTROL_LABEL = "fsc_contentcontrollabel";
            public const string CONTENT_CONTROL_TAG = "fsc_contentcontroltag";
            public const string CONTENT_CONTROL_TITLE = "fsc_contentcontroltitle";
            public const string CONTENT_CONTROL_TYPE = "fsc_contentcontroltype";
            public const string LANGUAGE_ID = "fsc_languageid";
            public const string PARENT_REPEATING_SECTION_CONTROL_ID = "fsc_parentrepeatingsectioncontrolid";
            public const string LINKED_ENTITY_NAME = "fsc_entityname";
            public const string LINKED_FIELD_NAME = "fsc_fieldname";
            public const string NAME = "fsc_name";
            public const string DATA_TYPE = "fsc_datatype";
            public const string IS_EDITABLE = "fsc_iseditable";
            public const string SECTION_HEADING = "fsc_sectionheading";
            public const string SECTION_HEADING_ID = "fsc_sectionheadingid";
            public const string CONTENT_CONTROL_FIELD_NUMBER = "fsc_fieldnumber";
        }

        /// <summary>
        /// Seventeen of these twenty strings repeat an ENTITY_NAME from a class above; PESTICIDE,
        /// for example, matches PesticideUseSincePreviousAudit, not Pesticides. A table rename
        /// therefore has to change both copies. CH_EXTENSION, STAKEPROCESS and AUDIT_EXTENSION
        /// appear only in this class.
        /// </summary>
        public class EntityName
        {
            public const string FMG = "fsc_forestmanagementgroup";
            public const string AUDIT = "fsc_audit";
            public const string CONTENTCONTROL = "fsc_contentcontrol";
            public const string CERTIFICATION_HOLDER = "fsc_certificateholder";
            public const string MU_FMU = "fsc_mu_rmu";
            public const string HCV_LIST = "fsc_hcvlist";
            public const string GROUP_MEMBERLIST = "fsc_groupmemberlist";
            public const string MAIN_COMMERCIAL = "fsc_maincommercialtimbernontimberspecies";
            public const string CH_EXTENSION = "fsc_certificateholderextension";
            public const string RESULT_EVOLUTION = "fsc_resultsofevaluationforesimpacts";
            public const string SPONSOR = "fsc_sponsorinformation";
            public const string NTFP = "fsc_ntfp";
            public const string PESTICIDE = "fsc_pesticideusesincepreviousaudit";
            public const string AUDIT_ITENARY = "fsc_audititenary";
            public const string STAKEPROCESS = "fsc_date";
            public const string STAKECOMMENT = "fsc_stakeholdercomment";
            public const string NON_COMFORMITY = "fsc_nonconformitiesraisedfromauditf";
            public const string AUDIT_EXTENSION = "fsc_auditextension";
            public const string PERSONAL_AUDIT = "fsc_personnelauditteam";
            public const string AUDIT_FINDINGS = "fsc_auditfindings";


        }

        /// <summary>
        /// Column names of species rows. FM_SPECIESID's "fsc_fmspeciesid" is also used by
        /// MainCommercialTimberNonTimberSpecies.SpeciesId. IS_UPDATED and IS_BAMBOO are separate
        /// columns.
        /// </summary>
        public class Species
        {
            public const string FM_SPECIESID = "fsc_fmspeciesid";
            public const string FM_TAXONNAME = "fsc_taxonname";
            public const string ENTITY_NAME = "fsc_fmspecies";
            public const string IS_UPDATED = "fsc_isupdated";
            public const string IS_BAMBOO = "fsc_isbamboo";
        }

        /// <summary>
        /// Column names of the pesticide table "fsc_pesticide". PESTICIDE_NAME, FSC_NAME and
        /// COM_NAMES are three distinct columns. IS_UPDATED uses "fsc_isupdated", like Species.
        /// </summary>
        public class Pesticides
        {
            public const string FM_SPECIESID = "fsc_fmspeciesid";
            public const string PESTICIDE_NAME = "fsc_pesticidename";
            public const string ENTITY_NAME = "fsc_pesticide";
            public const string CAS_REG_NO = "fsc_casregno";
            public const string COM_NAMES = "fsc_commonnames";
            public const string FSC_NAME = "fsc_fscname";
            public const string FSC_PROBIBIT = "fsc_fscprohibited";
            public const string IS_UPDATED = "fsc_isupdated";
            public const string RESTRCITION = "fsc_restriction";
        }


        /// <summary>
        /// Column names of standards rows. COUNTRY and COUNTRY_NEW are separate columns. IS_UPDATED
        /// is "fsc_isupdate", without the final "d" used by Species and Pesticides, so its value
        /// cannot be borrowed from those classes.
        /// </summary>
        public class StandardCodes
        {

            public const string ENTITY_NAME = "fsc_fmnationalstds";
            public const string COUNTRY = "fsc_country";
            public const string COUNTRY_NEW = "fsc_countrynew";
            public const string FMN_STATUS = "fsc_fmn_status";
            public const string FMN_CODE = "fsc_fmn_std_code";
            public const string FMN_TITLE = "fsc_fmn_std_title";
            public const string FMN_TYPE = "fsc_fmn_std_type";
            public const string VERSION = "fsc_version";
            public const string EFFECTIVE_DATE = "fsc_fmn_effective_date";
            public const string IS_UPDATED = "fsc_isupdate";
        }

        /// <summary>
        /// Unlike the other classes, these are display headings, not stored names, so any match on
        /// them depends on exact text and case. Several member names line up with EntityName
        /// members, such as FMG, PESTICIDE, STAKEPROCESS, STAKECOMMENT, NON_COMFORMITY,
        /// AUDIT_FINDINGS, PERSONAL_AUDIT, RESULT_EVOLUTION and SPONSOR. CH, FME, SUMMARY and
        /// CERT_DECISION have no such counterpart.
        /// </summary>
        public class Section
        {
            public const string CH = "Certificate holder";
            public const string FME = "Forest management enterprise (FME) information";
            /// <summary>
            /// This text has two spaces between "management" and "plan"; an exact-text comparison
            /// only succeeds if both sides keep them.
            /// </summary>
            public const string SUMMARY = "Summary of forest context and management  plan";
            public const string MUFMU = "MU/RMU";
            public const string HCV = "HCV list";
            public const string FMG = "Forest management group";
            public const string GROUP = "Group member list";
            public const string MAINCOMMERCIAL = "Main commercial timber species included in scope of certificate";
            public const string RESULT_EVOLUTION = "Results of the evaluation for ES Impacts";
            public const string SPONSOR = "Sponsor Information";
            public const string PESTICIDE = "Pesticide use since previous audit/year";
            public const string AUDITITENARY = "Audit itinerary";
            public const string STAKEPROCESS = "Stakeholder consultation process";
            public const string STAKECOMMENT = "Stakeholder comment";
            public const string NON_COMFORMITY = "Non-conformity/gap raised from previous audit";
            public const string AUDIT_FINDINGS = "Audit findings";
            public const string CERT_DECISION = "Certification decision";
            public const string PERSONAL_AUDIT = "Personnel/audit team";
        }

        /// <summary>
        /// Column names of country rows. FSC_COUNTRY, FSC_REGION and FSC_ZONE carry the prefix
        /// twice, as in "fsc_fsc_country", and differ from the "fsc_country" string used elsewhere.
        /// ALPHA2, ALPHA3 and ALPHA4 are three separate code columns.
        /// </summary>
        public class CountryConstraint
        {
            public const string ENTITY_NAME = "fsc_countryconstraint";
            public const string ID = "fsc_countryconstraintid";
            public const string NAME = "fsc_name";
            public const string FSC_COUNTRY = "fsc_fsc_country";
            public const string ALPHA2 = "fsc_alpha2";
            public const string ALPHA3 = "fsc_alpha3";
            public const string ALPHA4 = "fsc_alpha4";
            public const string COUNTRY_NAMES = "fsc_countrynames";
            public const string CONTINENT = "fsc_continent";
            public const string ECO_REGION = "fsc_eco_region";
            public const string FAO_COUNTRY = "fsc_fao_country";
            public const string FOREST_2015 = "fsc_forest_2015";
            public const string FSC_REGION = "fsc_fsc_region";
            public const string FSC_ZONE = "fsc_fsc_zone";
            public const string ISO_COUNTRY = "fsc_iso_country";
            public const string LANGUAGE = "fsc_language";
            public const string SLIMF_THRESHOLD = "fsc_slimf_threshold";
            public const string UNCODE = "fsc_uncode";
            /// <summary>
            /// NORTH, WEST, SOUTH and EAST are four separate columns, listed in that order.
            /// </summary>
            public const string NORTH = "fsc_north";
            public const string WEST = "fsc_west";
            public const string SOUTH = "fsc_south";
            public const string EAST = "fsc_east";


        }
    }
}
