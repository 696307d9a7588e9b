/*
 * Keeps one process-wide release date string, which stays null until setReleaseDate is called.
 */
namespace GarlaTia.mode
{
    public class ReleaseDate
    {
        private static string releaseDate;

        public static string getReleaseData()
        {
            return releaseDate;
        }

        public static void setReleaseDate(string date)
        {
            releaseDate = date;
        }
    }
}
