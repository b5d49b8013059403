/*
 * Serializes and parses JSON dates with a format string supplied per use.
 */
namespace RenreVio.Common.Extensions
{
    public class DateFormatConverter :
    Newtonsoft.Json.Converters.IsoDateTimeConverter
    {
        public DateFormatConverter(string format)
        {
            DateTimeFormat = format;
        }
    }

}
