/*
 * Checks and rewrites SQL text that a caller wants to run as a query. NormalizeAndStrip produces
 * the lower-case, comment-free form that IsSingleStatementLike, IsSelectOnly and
 * ContainsBlockedToken expect, so a caller normalizes first and then runs those checks on the
 * result. EnsureTopN works on the caller's original text, so its casing and comments are kept.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
  /// <summary>
  /// Checks for SQL query input - so that data modification, stored procedure execution and multi-statement batches
  /// can be recognised and refused.
  /// </summary>
  public static class SafeSqlHelper
  {
    private static readonly Regex RxBlockComment = new Regex(@"/\*.*?\*/", RegexOptions.Compiled | RegexOptions.Singleline);
    private static readonly Regex RxLineComment = new Regex(@"--.*?$", RegexOptions.Compiled | RegexOptions.Multiline);
    private static readonly Regex RxWhitespace = new Regex(@"\s+", RegexOptions.Compiled);
    private static readonly string[] BlockedTokens =
    {
      "insert", "update", "delete", "truncate", "merge",
      "drop", "alter", "create", "rename",
      "into", "use",
      "waitfor", "exec", "execute", "sp_executesql",
      "xp_cmdshell", "sp_oacreate", "sp_addextendedproc",
      "dbcc", "backup", "restore", "shutdown", "kill", "reconfigure", "checkpoint",
      "bulk", "bcp", "openrowset", "opendatasource", "grant", "revoke", "deny", "impersonate"
    };

    public static string NormalizeAndStrip(string sql)
    {
      if (sql == null) return string.Empty;
      // FormKC folds compatibility forms, such as full-width letters, into plain characters before
      // lower-casing, so the later checks can match plain lower-case keywords.
      string s = sql.Normalize(NormalizationForm.FormKC).ToLowerInvariant();
      // Block comments are removed before line comments, so a "--" inside a block comment cannot
      // cut off the text after it.
      s = RxBlockComment.Replace(s, "");
      s = RxLineComment.Replace(s, "");
      return s;
    }

    public static bool IsSingleStatementLike(string normalizedSql)
    {
      string s = RxWhitespace.Replace(normalizedSql, " ").Trim();
      int semicolons = s.LastIndexOf(';');
      // Only a trailing semicolon is accepted: "select 1;" passes, but "select 1; select 2" fails
      // because its last ';' is not the final character.
      if (semicolons >= 0 && semicolons != s.Length - 1) return false;
      if (Regex.IsMatch(s, @"\bgo\b")) return false;
      return true;
    }

    public static bool IsSelectOnly(string normalizedSql)
    {
      string s = RxWhitespace.Replace(normalizedSql, " ").TrimStart();
      // A statement starting with WITH passes here; blocked tokens are checked separately.
      if (s.StartsWith("with ")) return true;
      return s.StartsWith("select ");
    }

    public static bool ContainsBlockedToken(string normalizedSql, out string offending)
    {
      foreach (string tok in BlockedTokens)
      {
        // Word boundaries keep "updated_at" from matching "update". The first listed token that
        // matches is reported.
        Regex re = new Regex(@"\b" + Regex.Escape(tok) + @"\b", RegexOptions.Compiled);
        if (re.IsMatch(normalizedSql))
        {
          offending = tok;
          return true;
        }
      }
      offending = null;
      return false;
    }

    public static string EnsureTopN(string sql, int topN)
    {
      if (topN <= 0) return sql;
      // An existing TOP, in any case and after DISTINCT or not, is found in the normalized text
      // and left as it is.
      if (Regex.IsMatch(NormalizeAndStrip(sql), @"\bselect\s+(distinct\s+)?top\s+\d+", RegexOptions.IgnoreCase)) return sql;

      Regex reDistinct = new Regex(@"\bselect\s+distinct\s+", RegexOptions.IgnoreCase);
      Regex reSelect = new Regex(@"\bselect\s+", RegexOptions.IgnoreCase);

      int firstSelect = reSelect.Match(sql).Index;
      Match m = reDistinct.Match(sql, firstSelect);
      // TOP goes after DISTINCT: "SELECT DISTINCT a" becomes "SELECT DISTINCT TOP (10) a".
      if (m.Success && m.Index == firstSelect) return sql.Insert(m.Index + m.Length, $"TOP ({topN}) ");

      m = reSelect.Match(sql);
      if (m.Success) return sql.Insert(m.Index + m.Length, $"TOP ({topN}) ");

      return sql;
    }
  }
} // End Namespace.
