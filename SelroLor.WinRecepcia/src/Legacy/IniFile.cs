/*
 * Reads and writes Windows INI files through the Win32 profile-string functions, with typed
 * getters that fall back to a default and clamp the result to a range.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace SelroLor.WinRecepcia.Legacy
{
  public class IniFile
  {
    public string FullPath { get; private set; }

    [DllImport("kernel32", CharSet = CharSet.Unicode)]
    private static extern long WritePrivateProfileString(string Section, string Key, string Value, string FilePath);

    [DllImport("kernel32", CharSet = CharSet.Unicode)]
    private static extern int GetPrivateProfileString(string Section, string Key, string Default,
      StringBuilder RetVal, int Size, string FilePath);

    public IniFile(string fullPath)
    {
      // The path is made absolute because the profile functions look in the Windows directory for
      // a file given without a full path.
      FullPath = new FileInfo(fullPath).FullName.ToString();
    }

    public bool GetBool(string section, string key, bool defaultValue = false)
    {
      var temp = GetValue(section, key);
      // bool.TryParse accepts only true or false in any letter case, so 1 or yes returns the
      // default.
      if (!bool.TryParse(temp, out var result))
      {
        result = defaultValue;
      }

      return result;
    }

    public double GetDouble(string section, string key, double defaultValue = 0.0, double minValue = double.MinValue, double maxValue = double.MaxValue)
    {
      var temp = GetValue(section, key);

      if (!double.TryParse(temp, out var result))
      {
        result = defaultValue;
      }

      // The default is clamped as well, e.g. a missing key with default 0 and minValue 1 returns
      // 1.
      if (result < minValue)
        result = minValue;
      else if (result > maxValue)
        result = maxValue;

      return result;
    }

    public int GetInt(string section, string key, int defaultValue = 0, int minValue = int.MinValue, int maxValue = int.MaxValue)
    {
      var temp = GetValue(section, key);
      if (!int.TryParse(temp, out var result))
      {
        result = defaultValue;
      }

      // Example: text 250 with maxValue 100 gives 100; text abc gives the default.
      if (result < minValue)
        result = minValue;
      else if (result > maxValue)
        result = maxValue;

      return result;
    }

    public long GetLong(string section, string key, long defaultValue = 0, long minValue = long.MinValue, long maxValue = long.MaxValue)
    {
      var temp = GetValue(section, key);
      if (!long.TryParse(temp, out var result))
      {
        result = defaultValue;
      }

      if (result < minValue)
        result = minValue;
      else if (result > maxValue)
        result = maxValue;

      return result;
    }

    public string GetValue(string section, string key, string defaultValue = null)
    {
      var retVal = new StringBuilder(2048);
      // An empty default is passed, so a missing key returns an empty string; values longer than
      // 2047 characters are cut.
      GetPrivateProfileString(section, key, "", retVal, 2047, FullPath);

      // The caller's default is appended only when the value read is blank.
      if (string.IsNullOrWhiteSpace(retVal?.ToString()) && defaultValue != null)
      {
        retVal.Append(defaultValue);
      }

      return retVal.ToString();
    }

    public void SetValue(string section, string key, string value)
    {
      WritePrivateProfileString(section, key, value, FullPath);
    }

    public void DeleteKey(string section, string key)
    {
      // A null value makes the Win32 call delete the key.
      SetValue(section, key, null);
    }

    public void DeleteSection(string section)
    {
      // A null key deletes the whole section.
      SetValue(section, null, null);
    }

    public bool KeyExists(string section, string key)
    {
      // A key present with an empty value counts as absent.
      return GetValue(section, key).Length > 0;
    }
  }
}
