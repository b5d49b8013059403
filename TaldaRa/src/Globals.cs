namespace FSCVSTOAuditDocument
{
    /// <summary>
    /// The running add-in, as VSTO's generated Globals class gives it; set by ThisAddIn's
    /// constructor.
    /// </summary>
    public static class Globals
    {
        public static ThisAddIn ThisAddIn { get; set; }
    }
}
