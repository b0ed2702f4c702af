using System.Windows.Media;

namespace LekarOnlineRest
{
  /// <summary>
  /// provides access to SelroLor Icon font family and its code points
  /// </summary>
  public static class SelroLorIcon
  {
    /// <summary>
    /// provides access to SelroLor Icon font family name
    /// </summary>
    public static string Name = "selroloricons";
    /// <summary>
    /// provides access to SelroLor Icon font family
    /// </summary>
    public static FontFamily FontFamily = new FontFamily(Name);
    /// <summary>
    /// provides access to SelroLor Icon code point
    /// <para/>Unicode code point U+E900
    /// </summary>
    public static string SuccessLined = "\uE900";
    /// <summary>
    /// provides access to SelroLor Icon code point
    /// <para/>Unicode code point U+E901
    /// </summary>
    public static string InformationLined = "\uE901";
    /// <summary>
    /// provides access to SelroLor Icon code point
    /// <para/>Unicode code point U+E902
    /// </summary>
    public static string ErrorLined = "\uE902";
    /// <summary>
    /// provides access to SelroLor Icon code point
    /// <para/>Unicode code point U+E903
    /// </summary>
    public static string BulbFilled = "\uE903";
    /// <summary>
    /// provides access to SelroLor Icon code point
    /// <para/>Unicode code point U+E904
    /// </summary>
    public static string ErrorFilled = "\uE904";
    /// <summary>
    /// provides access to SelroLor Icon code point
    /// <para/>Unicode code point U+E905
    /// </summary>
    public static string WarningLined = "\uE905";
    /// <summary>
    /// provides access to SelroLor Icon code point
    /// <para/>Unicode code point U+E906
    /// </summary>
    public static string SuccessFilled = "\uE906";
    /// <summary>
    /// provides access to SelroLor Icon code point
    /// <para/>Unicode code point U+E907
    /// </summary>
    public static string InformationFilled = "\uE907";
    /// <summary>
    /// provides access to SelroLor Icon code point
    /// <para/>Unicode code point U+E908
    /// </summary>
    public static string WarningFilled = "\uE908";
    /// <summary>
    /// provides access to SelroLor Icon code point
    /// <para/>Unicode code point U+E909
    /// </summary>
    public static string BulbLined = "\uE909";
    /// <summary>
    /// provides access to SelroLor Icon code point of the E-Health logo heart part
    /// <para/>Unicode code point U+E90A
    /// </summary>
    public static string EHealthHeartPart = "\uE90A";
    /// <summary>
    /// provides access to SelroLor Icon code point of the E-Health logo E part
    /// <para/>Unicode code point U+E90B
    /// </summary>
    public static string EHealthEPart = "\uE90B";
  }
}
