/*
 * Holds a server's reply to an update check: an answer code plus a download link.
 */
namespace RaltaLia.SoftwareUpdaterUtility
{
    public class ServerResponseData
    {
        /// <summary>
        /// Defaults to SoftwareNotFound, so an instance whose answer is never set reads as that
        /// reply.
        /// </summary>
        public AnswerId answer { get; set; } = AnswerId.SoftwareNotFound;

        public string downloadLink { get; set; } = "No Link"; //optional, only if update is available
    }

    public enum AnswerId
    {
        UpdateAvailable,
        NoUpdateAvailable,
        SoftwareNotFound,
        InvalidSoftwareVersion,
        XmlFileUnavailable,
        ServerError
    }
}
