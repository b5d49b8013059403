/*
 * Channels used to engage stakeholders; None is 0 and the seven channels take 1 to 7, with
 * SocialMediaBroadcast at 7.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum MeansOfEngagement
    {
        None,
        FaceToFaceMeetings,
        PersonalContactsByPhoneEmailOrLetter,
        NoticePublishedInTheNationalAndorLocalPress,
        NoticePublishedOnRelevantWebsites,
        LocalRadioAnnouncements,
        LocalCustomaryNoticeBoards,
        SocialMediaBroadcast
    }
}
