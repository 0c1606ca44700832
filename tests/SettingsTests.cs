/*
 * Checks the saved default settings and the choice of which drive index to refresh. The ftu alias
 * reaches a separate Program whose SaveSettings output is read back by ProgramSettings.Load. Drive
 * builds index records dated a given number of days back, so OldIndex can be tested against age
 * and update settings.
 */
extern alias ftu;
using System;
using System.Collections.Generic;
using Xunit;
using WindowsApplication2;

public class SettingsTests
{
    [Fact]
    public void FirstUseHelperSavesTheDefaultSettingsWithFtuOn()
    {
        string path = IndexingTests.MakeTree() + "/settings.xml";
        ftu::WindowsApplication2.Program.SaveSettings(path);
        ProgramSettings ps = (ProgramSettings)new ProgramSettings().Load(path);
        Assert.True(ps.ftu);
        Assert.True(ps.autoUpdate);
        Assert.Equal(7, ps.MaxUpdatePassedDay);
        Assert.Equal(ProgramSettings.UpdateConfirmCondition.Show, ps.confirmStatus);
    }

    static IndexFileInfo Drive(IndexStatus status, int daysOld)
    {
        IndexFileInfo info = new IndexFileInfo();
        info.status = status;
        info.dateTime = DateTime.Now.AddDays(-daysOld);
        return info;
    }

    [Fact]
    public void UpdatePicksAnIndexedDriveOldEnoughUnlessSettingsForbid()
    {
        List<IndexFileInfo> drives = new List<IndexFileInfo>();
        drives.Add(Drive(IndexStatus.indexed, 3));
        drives.Add(Drive(IndexStatus.notIndexed, 30));
        drives.Add(Drive(IndexStatus.indexed, 7));
        ProgramSettings ps = ProgramSettings.GetDefaultSettings();
        // The default limit is seven days. The 3-day drive is too young and the 30-day one is not
        // indexed, so the 7-day drive at position 2 is chosen, which shows that an age equal to
        // the limit counts.
        Assert.Equal(2, Form1.OldIndex(ps, drives));
        ps.MaxUpdatePassedDay = 8;
        Assert.Equal(-1, Form1.OldIndex(ps, drives));
        ps.MaxUpdatePassedDay = 3;
        ps.confirmStatus = ProgramSettings.UpdateConfirmCondition.DontShowUpdate;
        // With the limit lowered to 3, DontShowUpdate picks the first qualifying drive, at
        // position 0. DontShowDontUpdate, or autoUpdate off, gives -1 instead.
        Assert.Equal(0, Form1.OldIndex(ps, drives));
        ps.confirmStatus = ProgramSettings.UpdateConfirmCondition.DontShowDontUpdate;
        Assert.Equal(-1, Form1.OldIndex(ps, drives));
        ps.confirmStatus = ProgramSettings.UpdateConfirmCondition.Show;
        ps.autoUpdate = false;
        Assert.Equal(-1, Form1.OldIndex(ps, drives));
    }
}
