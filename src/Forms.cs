namespace Obviren
{
    /// <summary>
    /// The last window of each kind; each form sets its own field in its constructor.
    /// </summary>
    public static class Forms
    {
        public static FormMain FormMain;
        public static FormAbout FormAbout;
        public static FormOverlay FormOverlay;
        public static FormDonations FormDonations;
    }
}
