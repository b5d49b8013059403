/*
 * Checks values typed into Word content controls against field definitions fetched from a web API,
 * and wraps the synchronous HTTP GET and POST calls used to fetch audits, country constraints,
 * section controls and uploaded files. Validate looks up a control's definition in the
 * ThisAddIn.lstContentControlModelInCRM cache, which it fills through Get and GetData on first
 * use, then runs a data-type check followed by blanket empty and length checks that several ID and
 * tag lists can switch off. The HTTP helpers each build a fresh HttpClient and block on .Result,
 * so every caller waits on the network. Typed wrappers deserialize response bodies with Json.NET.
 */
using RenreVio.Common.Entities.DataModels;
using RenreVio.Common.Entities.Enum;
using RenreVioWebAPI.ViewModels;
using FSCVSTOAuditDocument;
using TaldaRa.Resouce;
using TaldaRa.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace TaldaRa.Service
{
    public static class FMAuditAddInService
    {
        /// <summary>
        /// Decrypted once, when the static class is first touched; an exception from Decrypt or a
        /// missing app setting surfaces as a TypeInitializationException on first use of any
        /// member. Every request URL is this value plus "/" plus the caller's uri.
        /// </summary>
        public static readonly string webAPIBaseURL = UtilityHelper.Decrypt(ConfigurationManager.AppSettings["WebAPIBaseURL"]);
        /// <summary>
        /// Parsed by stripping double quotes, splitting on '#' and trimming, so a resource value of
        /// "A" # B yields ["A", "B"]. SetPlaceholderText repeats the same parse.
        /// </summary>
        public static List<string> lstPlaceHolderTexts = ValidationMessages.ContentControlPlaceHolderText.Replace("\"", "").Split('#').Select(x => x.Trim()).ToList();
        public static List<string> lstPlaceHolderTextsIncludingCheckboxes = ValidationMessages.ContentControlPlaceHolderTextIncludingCheckboxes.Replace("\"", "").Split('#').Select(x => x.Trim()).ToList();
        /// <summary>
        /// An ID in this list is checked as an email even when its data type from the API is not
        /// "Email".
        /// </summary>
        public static List<string> lstEmailContentConrolsIDs = new List<string>() { "3657931887", "2638977372", "4054475747" };
        public static List<string> lstWebsiteContentControlIDs = new List<string>() { Constants.chWebsiteID };
        /// <summary>
        /// These IDs skip the empty and length check only when the fmTypeValue passed to Validate
        /// is one of the lstSLIMF certificate types.
        /// </summary>
        public static List<string> lstAsterikContentControlIDs = new List<string>() { "3825907693", "3731553361", "3186389297", "3437310783", "1832797658", "4258536025", "957144069" };
        /// <summary>
        /// IDs whose empty and length check Validate clears, whatever the certificate type; one ID
        /// appears here and also in lstEmailContentConrolsIDs.
        /// </summary>
        public static List<string> lstHashContentControlIDs = new List<string>() { "1864623428", "2302805064", "218863725", "251333815", "4135351401", "389148782", "1909497480", "2493601072", "2641760520", "840355444", "1347829488", "1846902017", "1456137766", "2487355790", "1877270222", "3795925776", "532699662", "691034563", "3569741474", "440725116", "2273273706", "2638977372", "3022037866", "2374101811", "3825830296", "3315506115" };
        /// <summary>
        /// Tag-based counterpart of lstHashContentControlIDs, for controls matched by tag rather
        /// than by ID.
        /// </summary>
        public static List<string> lstHashContentControlTags = new List<string>() { "MuRmuAreaWithEcosystemServiceClaim", "gmlEmail", "gmlsubcode", "AFCorrectiveAction", "AFCBReview", "mainCommTradeName", "mainCommRemark", "NTFPSpecies", "NTFPTradeName" };
        /// <summary>
        /// Holds the enum values as ints so they can be compared directly with the fmTypeValue
        /// argument of Validate.
        /// </summary>
        public static List<int> lstSLIMF = new List<int>() { (int)FMCertificateType.SingleSmallFMU, (int)FMCertificateType.SingleLowIntensityFMU, (int)FMCertificateType.GroupOfSLIMF };
        /// <summary>
        /// Returns an empty string when the value passes, otherwise the message from the
        /// UtilityHelper check that failed. maximumFloatingPointValue is used only for "Floating
        /// Point Number" fields.
        /// </summary>
        public static string Validate(string contentControlID, string contentControlTag, string contentControlValue, int fmTypeValue, int maximumFloatingPointValue = 9000000)
        {
            string strError = string.Empty;

            // The cache is shared add-in state and is loaded only while empty, so if the API
            // returns an empty list every Validate call fetches it again.
            if (!ThisAddIn.lstContentControlModelInCRM.Any())
            {
                ThisAddIn.lstContentControlModelInCRM = Get("ContentControl/GetContentControlsForEnglish");
            }

            //If neither contentcontrol id nor tag exists in CRM then don't check
            if (!ThisAddIn.lstContentControlModelInCRM.Any(x => x.ContentControlID == contentControlID) && !ThisAddIn.lstContentControlModelInCRM.Any(x => x.ContentControlTag == contentControlTag))
            {
                return string.Empty;
            }

            // SingleOrDefault throws InvalidOperationException if the cache holds two definitions
            // with the same ID. A match by ID wins over a match by tag.
            ContentControl contentControlModelInCRM = ThisAddIn.lstContentControlModelInCRM.SingleOrDefault(x => x.ContentControlID == contentControlID);

            if (contentControlModelInCRM == null)
            {
                // Cannot stay null here: the guard above returned early unless the ID or the tag
                // matched some entry.
                contentControlModelInCRM = ThisAddIn.lstContentControlModelInCRM.FirstOrDefault(x => x.ContentControlTag == contentControlTag);
            }

            if (contentControlModelInCRM.DataType == "Date")
            {
                strError = UtilityHelper.IsValidDate(contentControlValue);
            }
            else if (contentControlModelInCRM.DataType == "Floating Point Number")
            {
                strError = UtilityHelper.IsValidFloatingPointNumber(contentControlValue, maximumFloatingPointValue);
            }
            else if (contentControlModelInCRM.DataType == "Whole Number")
            {
                strError = UtilityHelper.IsValidWholeNumber(contentControlValue);
            }
            else if (contentControlModelInCRM.DataType == "Phone")
            {

                if (contentControlID == "3022037866") // Portal Administrator should exclude from the phone validations
                {
                    strError = string.Empty;
                }
                else
                {
                    strError = UtilityHelper.IsValidPhone(contentControlValue);
                }
            }
            else if (contentControlModelInCRM.DataType == "Multi Select Option Set")
            {
                // Option-set fields return at once, so they skip both the email and URL override
                // and the empty check below.
                return string.Empty;
            }
            else if (contentControlModelInCRM.DataType.Contains("Two Options"))
            {
                return string.Empty;
            }
            else if (contentControlModelInCRM.DataType.Contains("Text"))
            {
                // Any data type that contains "Text" and is not caught by an earlier branch gets
                // only the 4000-character limit. A type matching no branch leaves strError empty.
                strError = UtilityHelper.IsExceedsMaximumLength(contentControlValue, 4000);
            }

            // Runs after the data-type branch and replaces its result. A listed email ID therefore
            // reports only the email check's result, even if its text-length check failed.
            if (lstEmailContentConrolsIDs.Contains(contentControlModelInCRM.ContentControlID) || contentControlModelInCRM.DataType == "Email")
            {
                strError = UtilityHelper.IsValidEmail(contentControlValue);
            }
            else if (lstWebsiteContentControlIDs.Contains(contentControlModelInCRM.ContentControlID) || contentControlModelInCRM.DataType == "URL")
            {
                strError = UtilityHelper.IsValidURL(contentControlValue);
            }

            // The extra checks run only when no earlier check produced an error. For example, a
            // "Whole Number" field whose value passes IsValidWholeNumber reaches here and is then
            // tested for being empty or over 4000 characters.
            if (string.IsNullOrEmpty(strError.Trim()))
            {
                //Additional Checks
                strError = UtilityHelper.IsEmptyOrExceedsLength(contentControlValue, 4000);
                // Clears the error after the empty and length check has run, so exempted IDs also
                // skip the 4000-character limit, not only the required-value test.
                if (lstHashContentControlIDs.Contains(contentControlID)) //In CRM if the validation has a '#' or two in the None Applicable field then it is not required. In this case checks for empty entries should be ignored
                {
                    strError = string.Empty;
                }

                if (lstHashContentControlTags.Contains(contentControlTag)) //In CRM if the validation has a '#' or two in the None Applicable field then it is not required. In this case checks for empty entries should be ignored
                {
                    strError = string.Empty;
                }

                // The ID exemption below depends on the certificate type. For a non-SLIMF type,
                // the same IDs still get the empty check.
                if (lstSLIMF.Contains(fmTypeValue))
                {
                    if (lstAsterikContentControlIDs.Contains(contentControlID)) // Any field with SLIMF type will be ignored out of these
                    {
                        strError = string.Empty;
                    }
                }
            }

            return strError;
        }

        /// <summary>
        /// accessToken defaults to an empty string, so callers such as Get send a Bearer header
        /// with an empty token. The response is returned without any status check; callers decide
        /// whether to call EnsureSuccessStatusCode.
        /// </summary>
        public static HttpResponseMessage GetData(string uri, string accessToken = "")
        {
            try
            {
                UtilityHelper.LogMessage("Calling GET: " + webAPIBaseURL + "/" + uri);

                HttpClientHandler httpClientHandler = new HttpClientHandler();
                // Both proxy settings are cleared so requests go straight to the API host rather
                // than through a system proxy.
                httpClientHandler.Proxy = null;
                httpClientHandler.UseProxy = false;

                var client = new HttpClient(httpClientHandler);

                client.Timeout = TimeSpan.FromMinutes(5);
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

                // ServicePointManager.SecurityProtocol is process-wide, so setting it here changes
                // the allowed TLS versions for every other connection the add-in opens.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                // .Result blocks the calling thread for up to the five-minute timeout set above.
                HttpResponseMessage httpResponseMessage = client.GetAsync(webAPIBaseURL + "/" + uri).Result;
                UtilityHelper.LogMessage("GET completed: " + webAPIBaseURL + "/" + uri);

                return httpResponseMessage;
            }
            catch (TaskCanceledException tx)
            {
                UtilityHelper.LogException(tx);
                throw;
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
                throw;
            }
        }

        /// <summary>
        /// Unlike GetData, no Authorization header is sent. The body must be a JSON string literal:
        /// a body of "abc" with its quotes returns abc, and a body that is not valid JSON makes
        /// DeserializeObject throw.
        /// </summary>
        public static string GetString(string uri)
        {
            try
            {
                UtilityHelper.LogMessage("Calling GET: " + webAPIBaseURL + "/" + uri);

                HttpClientHandler httpClientHandler = new HttpClientHandler();
                httpClientHandler.Proxy = null;
                httpClientHandler.UseProxy = false;

                var client = new HttpClient(httpClientHandler);

                client.Timeout = TimeSpan.FromMinutes(5);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                HttpResponseMessage httpResponseMessage = client.GetAsync(webAPIBaseURL + "/" + uri).Result;

                UtilityHelper.LogMessage("GET completed: " + webAPIBaseURL + "/" + uri);

                // The status code is never checked, so an error body that happens to be a JSON
                // string is returned as if it were data.
                return JsonConvert.DeserializeObject<string>(httpResponseMessage.Content.ReadAsStringAsync().Result);
            }
            catch (TaskCanceledException tx)
            {
                UtilityHelper.LogException(tx);
                throw;
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
                throw;
            }
        }

        /// <summary>
        /// Overload for JSON or text bodies; the multipart overload below is identical apart from
        /// the content type.
        /// </summary>
        public static HttpResponseMessage PostData(string uri, StringContent stringContent, string accessToken)
        {
            try
            {
                UtilityHelper.LogMessage("Calling POST: " + webAPIBaseURL + "/" + uri);

                HttpClientHandler httpClientHandler = new HttpClientHandler();
                httpClientHandler.UseProxy = false;

                var client = new HttpClient(httpClientHandler);
                client.Timeout = TimeSpan.FromMinutes(5);
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                HttpResponseMessage httpResponseMessage = client.PostAsync(webAPIBaseURL + "/" + uri, stringContent).Result;

                UtilityHelper.LogMessage("POST completed: " + webAPIBaseURL + "/" + uri);

                return httpResponseMessage;
            }
            catch (TaskCanceledException tx)
            {
                UtilityHelper.LogException(tx);
                throw;
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
                throw;
            }
        }

        /// <summary>
        /// Used by UploadFileToBlob. The content is sent as given; this method does not dispose it.
        /// </summary>
        public static HttpResponseMessage PostData(string uri, MultipartFormDataContent formContent, string accessToken)
        {
            try
            {
                UtilityHelper.LogMessage("Calling POST: " + webAPIBaseURL + "/" + uri);

                HttpClientHandler httpClientHandler = new HttpClientHandler();
                httpClientHandler.UseProxy = false;

                var client = new HttpClient(httpClientHandler);
                client.Timeout = TimeSpan.FromMinutes(5);
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                HttpResponseMessage httpResponseMessage = client.PostAsync(webAPIBaseURL + "/" + uri, formContent).Result;

                UtilityHelper.LogMessage("POST completed: " + webAPIBaseURL + "/" + uri);
                return httpResponseMessage;
            }
            catch (TaskCanceledException tx)
            {
                UtilityHelper.LogException(tx);
                throw;
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
                throw;
            }
        }

        /// <summary>
        /// Calls GetData with no token and no status check, so an error response reaches the
        /// deserializer and either throws or returns whatever the body parses to.
        /// </summary>
        public static List<ContentControl> Get(string uri)
        {
            List<ContentControl> lstContentControls = JsonConvert.DeserializeObject<List<ContentControl>>(GetData(uri).Content.ReadAsStringAsync().Result);

            return lstContentControls;
        }

        /// <summary>
        /// Re-reads both resource strings and replaces the lists, using the same quote-stripping,
        /// '#'-splitting and trimming as the field initializers.
        /// </summary>
        public static void SetPlaceholderText()
        {
            //Set Placeholder text here
            lstPlaceHolderTexts = ValidationMessages.ContentControlPlaceHolderText.Replace("\"", "").Split('#').Select(x => x.Trim()).ToList();

            //Set Placeholder text here
            lstPlaceHolderTextsIncludingCheckboxes = ValidationMessages.ContentControlPlaceHolderTextIncludingCheckboxes.Replace("\"", "").Split('#').Select(x => x.Trim()).ToList();
        }

        /// <summary>
        /// Returns a single constraint; the body must deserialize into one CountryConstraint
        /// object.
        /// </summary>
        public static CountryConstraint GetCountryConstraintByCountry(string uri)
        {
            CountryConstraint countryConstraint = JsonConvert.DeserializeObject<CountryConstraint>(GetData(uri).Content.ReadAsStringAsync().Result);

            return countryConstraint;
        }

        public static List<CountryConstraint> GetAllCountryConstraints(string uri)
        {
            List<CountryConstraint> lstcountryConstraint = JsonConvert.DeserializeObject<List<CountryConstraint>>(GetData(uri).Content.ReadAsStringAsync().Result);

            return lstcountryConstraint;
        }

        /// <summary>
        /// data is serialized as JSON, so the string abc is posted as "abc" with quotes rather than
        /// as raw text. No status check is made before the response is deserialized.
        /// </summary>
        public static List<AuditFMCHModel> GetAllOpenAuditsForThisUser(string uri, string data, string accessToken)
        {
            StringContent dataToPostObjConStr = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");

            HttpResponseMessage httpResponse = PostData(uri, dataToPostObjConStr, accessToken);

            return JsonConvert.DeserializeObject<List<AuditFMCHModel>>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        public static DateTime GetAuditStartDateByLicenseCode(string uri)
        {
            // The response body must be a JSON date value; anything else makes DeserializeObject
            // throw rather than return a default date.
            DateTime auditStartDateFromAPI = JsonConvert.DeserializeObject<DateTime>(GetData(uri).Content.ReadAsStringAsync().Result);

            return auditStartDateFromAPI;
        }

        public static AuditStatusModel GetAuditStartDataAndStatusByLicenseCodeAndLanguageCode(string uri)
        {
            AuditStatusModel auditStatusModel = JsonConvert.DeserializeObject<AuditStatusModel>(GetData(uri).Content.ReadAsStringAsync().Result);

            return auditStatusModel;
        }

        /// <summary>
        /// auditId is logged and then appended to the query string unencoded.
        /// </summary>
        public static List<ContentControl> GetPopulatedSectionControls(string auditId)
        {
            try
            {
                UtilityHelper.LogMessage(auditId);

                HttpResponseMessage httpResponse = GetData("/Audit/GetPrepopulatedSections?auditId=" + auditId);
                // Throws HttpRequestException on any non-2xx status; the catch below logs it and
                // rethrows it.
                httpResponse.EnsureSuccessStatusCode();

                List<ContentControl> lstContentControls = JsonConvert.DeserializeObject<List<ContentControl>>(httpResponse.Content.ReadAsStringAsync().Result);

                return lstContentControls;
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
                throw;
            }
        }

        /// <summary>
        /// Extension method that splits a list into consecutive chunks of at most size items,
        /// keeping the original order; for example, 5 items with size 2 give chunks of 2, 2 and 1.
        /// An empty list gives an empty result. A size of 0 never advances i, so the loop does not
        /// end, and a negative size makes GetRange throw.
        /// </summary>
        public static List<List<T>> SplitList<T>(this List<T> me, int size)
        {
            var list = new List<List<T>>();
            for (int i = 0; i < me.Count; i += size)
            {
                // Math.Min shortens the final chunk to the items that remain, so GetRange never
                // reads past the end of the list.
                list.Add(me.GetRange(i, Math.Min(size, me.Count - i)));
            }

            return list;
        }


        /// <summary>
        /// Same request, status check and parsing as GetPopulatedSectionControls, against a
        /// different endpoint.
        /// </summary>
        public static List<ContentControl> GetSectionsClassifiedByRow(string auditId)
        {
            try
            {
                UtilityHelper.LogMessage(auditId);

                HttpResponseMessage httpResponse = GetData("/Audit/GetSectionsClassifiedByRow?auditId=" + auditId);
                httpResponse.EnsureSuccessStatusCode();

                List<ContentControl> lstContentControls = JsonConvert.DeserializeObject<List<ContentControl>>(httpResponse.Content.ReadAsStringAsync().Result);

                return lstContentControls;
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
                throw;
            }
        }

        public static string UploadFileToBlob(string fileName, Stream fileStream, string accessToken)
        {
            MultipartFormDataContent form = new MultipartFormDataContent();

            // The file name is sent twice: as a custom header on the whole multipart body and as
            // the filename of the single part named "file" below.
            form.Headers.Add("fileName", fileName);
            form.Add(new StreamContent(fileStream), "\"file\"", fileName);

            HttpResponseMessage httpResponse = PostData("/Audit/UploadFile", form, accessToken);

            // Throws HttpRequestException on failure. On success the raw body text is returned,
            // not JSON-decoded as GetString would do.
            httpResponse.EnsureSuccessStatusCode();

            return httpResponse.Content.ReadAsStringAsync().Result;
        }
    }
}
