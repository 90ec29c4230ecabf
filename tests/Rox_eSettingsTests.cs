/*
 * Checks Rox_eSettings against values written under a current-user registry key, rerunning its
 * static initializer after each write. Dispose removes the key, so every test starts and ends
 * without it.
 */
using System;
using Microsoft.Win32;
using Rox_eConfiguration;
using Xunit;

public class Rox_eSettingsTests : IDisposable
{
    const string Key = @"Software\VB and VBA Program Settings\Rox-e\Database";

    void Load(params string[] values)
    {
        // Deletes any earlier key first so values from a previous Load don't carry over.
        Dispose();
        if (values.Length > 0)
        {
            RegistryKey regKey = Registry.CurrentUser.CreateSubKey(Key);
            // Values come in name, value pairs; an odd count throws IndexOutOfRangeException on
            // the last name.
            for (int i = 0; i < values.Length; i += 2)
                regKey.SetValue(values[i], values[i + 1]);
            regKey.Close();
        }
        // Reruns the static constructor so the static properties are recomputed from the current
        // key.
        typeof(Rox_eSettings).TypeInitializer.Invoke(null, null);
    }

    public void Dispose() => Registry.CurrentUser.DeleteSubKeyTree(Key, false);

    [Fact]
    public void ReadsTheSettingsFromTheKey()
    {
        Load("SQL", "1", "Path", @"D:\RoxData", "ConnectionSQL", "Server=db");
        Assert.True(Rox_eSettings.SQL);
        Assert.Equal(@"D:\RoxData", Rox_eSettings.DatabasePath);
        Assert.Equal("Server=db", Rox_eSettings.ConnectionStringSQL);
    }

    [Fact]
    public void ZeroTurnsSQLOffAndEmptyPathKeepsBaseDirectory()
    {
        Load("SQL", "0", "Path", "", "ConnectionSQL", "");
        Assert.False(Rox_eSettings.SQL);
        Assert.Equal(AppDomain.CurrentDomain.BaseDirectory, Rox_eSettings.DatabasePath);
    }

    [Fact]
    public void MissingSettingsFallBackToDefaultFolder()
    {
        Load();
        Assert.Equal(@"C:\Rox-e", Rox_eSettings.DatabasePath);
        Load("SQL", "0", "Path", @"D:\RoxData");
        Assert.Equal(@"D:\RoxData", Rox_eSettings.DatabasePath);
    }
}
