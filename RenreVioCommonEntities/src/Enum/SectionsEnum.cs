namespace RenreVio.Common.Entities.Enum {
    /// <summary>
    /// Report sections. Counting starts at 1, so SPONSORINFO is 25, while CD and ECOSYSTEM take
    /// fixed numbers.
    /// </summary>
    public enum SectionsEnum
    {
        CH = 1,
        CB,
        FME,
        MAINCOMM,
        NTFP,
        PESTICIDE,
        SUMMARYFOREST,
        MURMU,
        HCV,
        FMG,
        GML,
        STADARD,
        EVADATES,
        PERSONALAUDIT,
        SAMPLING,
        AUDTIITENARY,
        STAKE,
        STAKECOMMENTS,
        COMPLAINTS,
        NONCONFIRMITY,
        OBSERVATION,
        AUDTIFINDINGS,
        PEERREVIEW,
        RESULTSEVAL,
        SPONSORINFO,
        /// <summary>
        /// An explicit value here must not equal an earlier implicit one (PEERREVIEW is 23).
        /// </summary>
        CD = 26,
        ECOSYSTEM = 27,
    }
}
