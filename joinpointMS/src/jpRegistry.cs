using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// One stored setting, named by the JpString at +0. The settings are name=value lines in one
/// file in the user's application data folder; each line's name is prefixed with the location
/// it was stored under ("2.Name=5").
/// </summary>
public unsafe struct jpRegistry
{
    public JpString sName;

    public static string SettingsFile()
    {
        string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        return Path.Combine(folder, Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath), "settings.txt");
    }

    /// <summary>The stored text of the setting at iLocation, or null when it is not set.</summary>
    public static string ReadValue(jpRegistry* self, int iLocation)
    {
        return ReadValue(new string(Module1.JpStringGetChars(&self->sName)), iLocation);
    }

    /// <summary>Stores sValue as the setting at iLocation, replacing an earlier value.</summary>
    public static void WriteValue(jpRegistry* self, int iLocation, string sValue)
    {
        WriteValue(new string(Module1.JpStringGetChars(&self->sName)), iLocation, sValue);
    }

    /// <summary>The stored text of the setting sName at iLocation, or null when it is not set.</summary>
    public static string ReadValue(string sName, int iLocation)
    {
        string key = iLocation + "." + sName + "=";
        foreach (string line in ReadLines())
        {
            if (line.StartsWith(key, StringComparison.Ordinal))
            {
                return line.Substring(key.Length);
            }
        }
        return null;
    }

    public static void WriteValue(string sName, int iLocation, string sValue)
    {
        string key = iLocation + "." + sName + "=";
        List<string> lines = ReadLines();
        lines.RemoveAll(line => line.StartsWith(key, StringComparison.Ordinal));
        lines.Add(key + sValue);
        WriteLines(lines);
    }

    /// <summary>Whether any setting at iLocation has a name starting with sNamePrefix.</summary>
    public static bool HasValues(string sNamePrefix, int iLocation)
    {
        return ReadLines().Exists(line => line.StartsWith(iLocation + "." + sNamePrefix, StringComparison.Ordinal));
    }

    /// <summary>Removes the setting sName at every location (e.g. each warning's HideNagWarning).</summary>
    public static void DeleteValues(string sName)
    {
        List<string> lines = ReadLines();
        if (lines.RemoveAll(line => line.Substring(line.IndexOf('.') + 1).StartsWith(sName + "=", StringComparison.Ordinal)) > 0)
        {
            WriteLines(lines);
        }
    }

    private static List<string> ReadLines()
    {
        string file = SettingsFile();
        return File.Exists(file) ? new List<string>(File.ReadAllLines(file)) : new List<string>();
    }

    private static void WriteLines(List<string> lines)
    {
        string file = SettingsFile();
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllLines(file, lines);
    }
}
