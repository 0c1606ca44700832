/*
 * Holds user preferences that SerializableData writes to XML and reads back. GetDefaultSettings
 * supplies a starting set: confirmStatus Show, MaxUpdatePassedDay 7, ftu false and autoUpdate
 * true.
 */
namespace WindowsApplication2
{
    public class ProgramSettings : SerializableData
    {
        public enum UpdateConfirmCondition { DontShowUpdate, DontShowDontUpdate, Show };
        public UpdateConfirmCondition confirmStatus;
        public int MaxUpdatePassedDay;
        public bool ftu;
        public bool autoUpdate;



        public static ProgramSettings GetDefaultSettings()
        {
            ProgramSettings settings = new ProgramSettings();
            settings.confirmStatus = ProgramSettings.UpdateConfirmCondition.Show;
            settings.MaxUpdatePassedDay = 7;
            settings.ftu = false;
            settings.autoUpdate = true;

            return settings;
        }
    }
}
