/*
 * Prepends two more backslashes to a path that starts with exactly two backslashes and then a
 * non-backslash, so \\host\share\a.db becomes \\\\host\share\a.db; other paths return unchanged.
 */
using System.Text.RegularExpressions;

namespace SelroLor.Utils.Database
{
    public static class DbUtils
    {
	    public static string FixSqliteNetLocationBug(string dbFullName)
	    {
		    // https://system.data.sqlite.org/index.html/tktview/9ea4ea8c7dba377dd08763243be3b8ba55378a90
		    var startsWithTwoBackslashesNotAndFirstMiddleBackslash = Regex.IsMatch(dbFullName, @"^\\\\[^\\].*$");
		    return startsWithTwoBackslashesNotAndFirstMiddleBackslash ? @"\\" + dbFullName : dbFullName;
	    }
    }
}
