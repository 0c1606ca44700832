namespace WindowsApplication2
{
    public class ProgramSettings : SerializableData
    {
        /// <summary>
        /// Every call replaces this field with a new object, so callers never share one instance.
        /// </summary>
        private static ProgramSettings DEFAULT_SETTINGS;

        public enum UpdateConfirmCondition { DontShowUpdate, DontShowDontUpdate, Show };
        public UpdateConfirmCondition confirmStatus;
        public int MaxUpdatePassedDay;
        public bool ftu;
        public bool autoUpdate;



        /// <summary>
        /// Defaults: update prompt shown, a limit of 7 days, ftu off, automatic updates on.
        /// </summary>
        public static ProgramSettings GetDefaultSettings()
        {
            DEFAULT_SETTINGS = new ProgramSettings();
            DEFAULT_SETTINGS.confirmStatus = ProgramSettings.UpdateConfirmCondition.Show;
            DEFAULT_SETTINGS.MaxUpdatePassedDay = 7;
            DEFAULT_SETTINGS.ftu = false;
            DEFAULT_SETTINGS.autoUpdate = true;

            return DEFAULT_SETTINGS;
        }
    }
}
