using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Word;
using TaldaRa.Resouce;
using TaldaRa.Service;
using ContentControlModel = RenreVio.Common.Entities.DataModels.ContentControl;
using WordContentControl = Microsoft.Office.Interop.Word.ContentControl;

namespace TaldaRa
{
    /// <summary>
    /// Settings hand-off, logging, the field validators that FMAuditAddInService.Validate calls,
    /// and value helpers for content controls.
    /// </summary>
    public static class UtilityHelper
    {
        private static readonly object logLock = new object();

        private static readonly string logFilePath = Assembly.GetExecutingAssembly().Location + ".logs.txt";

        /// <summary>
        /// Hands the setting on unchanged. The settings the add-in ships with are plain values; the
        /// project writes no decryption (Constants.key stays a placeholder).
        /// </summary>
        public static string Decrypt(string value)
        {
            return value;
        }

        #region Logging

        /// <summary>
        /// Appends a time-stamped line to "&lt;assembly path&gt;.logs.txt" beside the add-in
        /// assembly. Logging never throws.
        /// </summary>
        public static void LogMessage(string message)
        {
            WriteLog("INFO", message);
        }

        public static void LogException(Exception ex)
        {
            WriteLog("ERROR", ex?.ToString());
        }

        private static void WriteLog(string level, string message)
        {
            try
            {
                string line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}{3}", DateTime.Now, level, message, Environment.NewLine);
                lock (logLock)
                {
                    File.AppendAllText(logFilePath, line);
                }
            }
            catch (Exception)
            {
                // A log that cannot be written must not break the add-in.
            }
        }

        #endregion Logging

        #region Validators

        // Each validator returns "" or a ValidationMessages text. A format check passes an empty
        // value: emptiness is IsEmptyOrExceedsLength's to judge, which is what lets the exempt
        // lists in Validate clear it.

        public static string IsValidDate(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }

            DateTime date;
            bool isDate = DateTime.TryParse(value.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date)
                || DateTime.TryParse(value.Trim(), CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out date);

            return isDate ? string.Empty : ValidationMessages.InvalidDateFormat;
        }

        public static string IsValidFloatingPointNumber(string value, int maximumValue)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }

            decimal number;
            if (!TryParseDecimal(value, out number))
            {
                return ValidationMessages.InvalidFloatingPointNumber;
            }

            if (number > maximumValue)
            {
                return string.Format(ValidationMessages.FloatingPointNumberExceedsMaximum, maximumValue);
            }

            return string.Empty;
        }

        public static string IsValidWholeNumber(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }

            long number;
            return long.TryParse(value.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out number)
                ? string.Empty
                : ValidationMessages.InvalidWholeNumber;
        }

        /// <summary>
        /// Digits with an optional leading '+', and spaces, hyphens, dots, slashes or brackets
        /// between them; 5 to 15 digits. For example, "+44 (0)20 7946-0958" passes.
        /// </summary>
        public static string IsValidPhone(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }

            string phone = value.Trim();
            int digitCount = phone.Count(char.IsDigit);
            bool isPhone = Regex.IsMatch(phone, @"^\+?[0-9()\-./ ]+$") && digitCount >= 5 && digitCount <= 15;

            return isPhone ? string.Empty : ValidationMessages.InvalidPhoneNumber;
        }

        /// <summary>
        /// One address, or several separated by ';' or ','.
        /// </summary>
        public static string IsValidEmail(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }

            string[] addresses = value.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
            bool isValid = addresses.Length > 0 && addresses.All(a => Regex.IsMatch(a.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s.]+$"));

            return isValid ? string.Empty : ValidationMessages.EmailFormatInvalid;
        }

        /// <summary>
        /// An http or https address; the scheme may be left out, as in "www.example.org".
        /// </summary>
        public static string IsValidURL(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }

            string url = value.Trim();
            if (!url.Contains("://"))
            {
                url = "http://" + url;
            }

            Uri uri;
            bool isValid = Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                && uri.Host.Contains(".")
                && !url.Any(char.IsWhiteSpace);

            return isValid ? string.Empty : ValidationMessages.InvalidURL;
        }

        public static string IsExceedsMaximumLength(string value, int maximumLength)
        {
            if (value != null && value.Length > maximumLength)
            {
                return string.Format(ValidationMessages.ExceedsMaximumLength, maximumLength);
            }

            return string.Empty;
        }

        public static string IsEmptyOrExceedsLength(string value, int maximumLength)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return ValidationMessages.MandatoryField;
            }

            return IsExceedsMaximumLength(value, maximumLength);
        }

        #endregion Validators

        #region Values

        /// <summary>
        /// Reads a number written with a point or a comma as decimal separator ("12.5", "12,5"),
        /// or in the current culture ("1,234.5" in English); 0 for text that is no number.
        /// </summary>
        public static decimal ToDecimal(string value)
        {
            decimal number;
            return TryParseDecimal(value, out number) ? number : 0;
        }

        private static bool TryParseDecimal(string value, out decimal number)
        {
            number = 0;
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            const NumberStyles styles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent;
            string text = value.Trim();

            return decimal.TryParse(text, styles, CultureInfo.InvariantCulture, out number)
                || decimal.TryParse(text.Replace(",", "."), styles, CultureInfo.InvariantCulture, out number)
                || decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number);
        }

        /// <summary>
        /// Word's placeholder texts and error placeholders (text starting with
        /// ValidationMessages.ERRORPlaceholder) become ""; any other text is returned trimmed.
        /// </summary>
        public static string RemovePlaceholderText(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return string.Empty;
            }

            string trimmed = text.Trim();
            if (FMAuditAddInService.lstPlaceHolderTexts.Contains(trimmed))
            {
                return string.Empty;
            }

            if (IsErrorPlaceholder(trimmed))
            {
                return string.Empty;
            }

            return trimmed;
        }

        /// <summary>
        /// True for text that starts with the error marker, as an error placeholder does.
        /// </summary>
        public static bool IsErrorPlaceholder(string text)
        {
            string marker = ValidationMessages.ERRORPlaceholder;
            return !string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(marker) && text.TrimStart().StartsWith(marker, StringComparison.Ordinal);
        }

        /// <summary>
        /// Writes the model's value into the control by the control's type: text; a date in the
        /// control's DateDisplayFormat; a dropdown entry matched by text or value; a checkbox ticked
        /// when the value is "True" or holds the control's tag. The control's lock is lifted for
        /// the write and restored afterwards.
        /// </summary>
        public static void UpdateContentControlValue(WordContentControl control, ContentControlModel model)
        {
            if (control == null)
            {
                throw new ArgumentNullException(nameof(control));
            }

            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            string value = model.ContentControlValue ?? string.Empty;
            bool isLocked = control.LockContents;
            try
            {
                if (isLocked)
                {
                    control.LockContents = false;
                }

                switch (control.Type)
                {
                    case WdContentControlType.wdContentControlCheckBox:
                        control.Checked = value.Trim().Equals("True", StringComparison.OrdinalIgnoreCase)
                            || (!string.IsNullOrEmpty(control.Tag) && value.Contains(control.Tag));
                        break;

                    case WdContentControlType.wdContentControlDate:
                        DateTime date;
                        if (string.IsNullOrWhiteSpace(value))
                        {
                            control.Range.Text = string.Empty;
                        }
                        else if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date))
                        {
                            control.Range.Text = string.IsNullOrEmpty(control.DateDisplayFormat)
                                ? date.ToString(CultureInfo.InvariantCulture)
                                : date.ToString(control.DateDisplayFormat, CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            control.Range.Text = value;
                        }

                        break;

                    case WdContentControlType.wdContentControlDropdownList:
                    case WdContentControlType.wdContentControlComboBox:
                        ContentControlListEntry entry = null;
                        if (!string.IsNullOrWhiteSpace(value))
                        {
                            foreach (ContentControlListEntry listEntry in control.DropdownListEntries)
                            {
                                if (string.Equals(listEntry.Text?.Trim(), value.Trim(), StringComparison.OrdinalIgnoreCase)
                                    || string.Equals(listEntry.Value?.Trim(), value.Trim(), StringComparison.OrdinalIgnoreCase))
                                {
                                    entry = listEntry;
                                    break;
                                }
                            }
                        }

                        if (entry != null)
                        {
                            entry.Select();
                        }
                        else if (string.IsNullOrWhiteSpace(value) || control.Type == WdContentControlType.wdContentControlComboBox)
                        {
                            // A combo box takes free text; an empty value clears either kind.
                            control.Range.Text = value;
                        }
                        else
                        {
                            LogMessage($"No dropdown entry '{value}' in control {control.ID} ({control.Tag})");
                        }

                        break;

                    case WdContentControlType.wdContentControlRepeatingSection:
                        // A repeating section holds rows, not a value.
                        break;

                    default:
                        control.Range.Text = value;
                        break;
                }
            }
            finally
            {
                if (isLocked)
                {
                    control.LockContents = true;
                }
            }
        }

        #endregion Values
    }
}
