/*
 * Exercises the shared helpers one behaviour at a time: ini and CSV reading, a numeric text box,
 * the logger, two string ciphers, data-row and string utilities, XML attribute readers and a
 * splash screen. File-based tests write their input to a temporary file and delete it in finally,
 * so a failed assertion leaves nothing behind. Most assertions pair a normal value with a missing,
 * malformed or foreign one to show that the helper returns its default instead of throwing.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;
using Xunit;

namespace Common.Tests
{
    public class HelperTests
    {
        private static string TempFile(string contents)
        {
            // GetTempFileName creates an empty file. WriteAllText replaces its contents, and each
            // caller deletes it.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, contents);
            return path;
        }

        [Fact]
        public void IniFile_ReadsValuesWrittenToTheFile()
        {
            // The contents mix a comment line, two sections, spaces around '=' and a value that is
            // not a number.
            string path = TempFile("; layout\r\n[Items]\r\nFirstRow = B20\r\n[PO]\r\nPageDepth=40\r\nBad=x\r\n");
            try
            {
                IniFile ini = new IniFile(path, 0);
                // The section and key are asked for in lower case, so lookups ignore case. The
                // spaces around '=' in the file do not reach the value.
                Assert.Equal("B20", ini.GetString("items", "firstrow", ""));
                Assert.Equal(40, ini.GetInteger("PO", "PageDepth", 1));
                // "x" cannot be read as an integer, so the supplied default 7 comes back.
                Assert.Equal(7, ini.GetInteger("PO", "Bad", 7));
                Assert.Equal("none", ini.GetString("PO", "Missing", "none"));
                // A file that does not exist gives the default as well.
                Assert.Equal("none", new IniFile(path + ".missing", 0).GetString("Items", "FirstRow", "none"));
            }
            finally
            {
                File.Delete(path);
            }
        }

        private class TypedBox : NumericTextBox
        {
            /// <summary>
            /// Replays one key press. OnKeyPress may refuse the key by setting Handled. If the key
            /// is not refused and is printable, it is appended and the caret moved to the end, as
            /// typing would. The return value says whether the key was accepted. Accepted control
            /// characters such as backspace change nothing.
            /// </summary>
            public bool Type(char c)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                OnKeyPress(e);
                if (!e.Handled && !char.IsControl(c))
                {
                    Text += c;
                    SelectionStart = Text.Length;
                }
                return !e.Handled;
            }
        }

        [Fact]
        public void NumericTextBox_AcceptsOnlyNumbers()
        {
            // The separator comes from the current culture, so the test does not depend on the
            // machine's settings.
            string separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            using (TypedBox box = new TypedBox())
            {
                // Trace: '-' and '1' are accepted, 'a' is refused, and the separator is accepted
                // once but refused a second time. '5' is accepted, giving "-1" + separator + "5".
                // A space is refused, and backspace is accepted but appends nothing, so FloatValue
                // reads -1.5.
                Assert.True(box.Type('-'));
                Assert.True(box.Type('1'));
                Assert.False(box.Type('a'));
                Assert.True(box.Type(separator[0]));
                Assert.False(box.Type(separator[0]));
                Assert.True(box.Type('5'));
                Assert.False(box.Type(' '));
                Assert.True(box.Type('\b'));
                Assert.Equal(-1.5f, box.FloatValue);

                // AllowSpace lifts the refusal of spaces.
                box.AllowSpace = true;
                Assert.True(box.Type(' '));
            }
        }

        [Fact]
        public void Logger_WritesTheLineToItsFile()
        {
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LifeCheck", "LifeCheck.log");
            // The Guid makes the message unique, so an older line in the same log cannot satisfy
            // the assertion.
            string message = "logger test " + Guid.NewGuid();
            Logger.Error(message, "Tests");
            string line = File.ReadAllLines(file).Last();
            // Only the end of the line is checked, so whatever the logger writes before the level
            // is ignored.
            Assert.EndsWith("ERROR [Tests] " + message, line);
        }

        [Fact]
        public void CSVReader_SplitsQuotedFieldsAndEndsWithNull()
        {
            // The input has a header, a quoted field with an embedded comma and doubled quotes,
            // and a quoted field that spans a CRLF.
            string path = TempFile("Part Number,Description\r\nP1,\"Bolt, \"\"long\"\"\"\r\nP2,\"two\r\nlines\"\r\n");
            try
            {
                using (CSVReader csv = new CSVReader(path))
                {
                    Assert.Equal(new[] { "Part Number", "Description" }, csv.GetCSVLine());
                    // Inside quotes the comma does not split the field, and each doubled quote
                    // becomes one.
                    Assert.Equal(new[] { "P1", "Bolt, \"long\"" }, csv.GetCSVLine());
                    // The quoted line break comes back as Environment.NewLine, and both physical
                    // lines are read as one record.
                    Assert.Equal(new[] { "P2", "two" + Environment.NewLine + "lines" }, csv.GetCSVLine());
                    // The end of the file is signalled by null, not by an empty array.
                    Assert.Null(csv.GetCSVLine());
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SimpleAES_DecryptsWhatItEncrypted()
        {
            SimpleAES aes = new SimpleAES();
            string encrypted = aes.EncryptToString("pa55word");
            Assert.NotEqual("pa55word", encrypted);
            // Encrypting the same text twice gives different output, yet a new instance still
            // decrypts it. Nothing needed for decryption is held only in one instance.
            Assert.NotEqual(encrypted, aes.EncryptToString("pa55word"));
            Assert.Equal("pa55word", new SimpleAES().DecryptString(encrypted));
        }

        [Fact]
        public void SuperLightEncrypt_RoundTripsAndRefusesForeignText()
        {
            string packed = SuperLightEncrypt.Encrypt("uid=4&token=abc");
            // The packed text avoids '+' and '/'.
            Assert.DoesNotContain("+", packed);
            Assert.DoesNotContain("/", packed);
            Assert.Equal("uid=4&token=abc", SuperLightEncrypt.Decrypt(packed));
            Assert.Equal("", SuperLightEncrypt.Decrypt("not-a-key"));
            // The last two characters are swapped for "AA" or "BB", whichever differs. Both
            // foreign and altered text decrypt to "" instead of throwing.
            Assert.Equal("", SuperLightEncrypt.Decrypt(packed.Substring(0, packed.Length - 2) + (packed.EndsWith("AA") ? "BB" : "AA")));
        }

        [Fact]
        public void Utility_ReadsColumnsAndCountsLifeCodes()
        {
            DataTable table = new DataTable();
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("name", typeof(string));
            table.Columns.Add("flag", typeof(bool));
            // The id cell is DBNull, which the next assertion relies on.
            DataRow row = table.Rows.Add(DBNull.Value, "A", true);

            // A DBNull cell gives the default 5, and a missing column gives 7.
            Assert.Equal(5, Utility.GetDataColumnValueAsInt(row, "id", 5));
            Assert.Equal(7, Utility.GetDataColumnValueAsInt(row, "missing", 7));
            // The fast variant takes a column index: 1 is "name".
            Assert.Equal("A", Utility.GetDataColumnValueAsStringFast(row, 1, ""));
            Assert.True(Utility.GetDataColumnValueAsBool(row, "flag"));

            // Numeric increment keeps the width: "0019" + 1 gives "0020". Alphabetic increment
            // carries like counting: "AZ" gives "BA", and "ZZ" grows to "AAA".
            Assert.Equal("0020", Utility.IncrementNumeric("0019", 1));
            Assert.Equal("BA", Utility.IncrementAlpha("AZ"));
            Assert.Equal("AAA", Utility.IncrementAlpha("ZZ"));
            // Val reads 13 from "L0013" despite the leading letter.
            Assert.Equal(13d, Utility.Val("L0013"));
            Assert.Equal(12.6f, float.Parse(12.55.FormatDouble(1)), 3);

            // ToPlainText drops the font table and generator groups and the \b and \b0 switches.
            // It turns \par into a newline, \'e9 into é, and escaped braces into literal ones.
            // Text that is not RTF passes through unchanged.
            Assert.Equal("Bolt loose" + Environment.NewLine + "caf\u00e9 {1}",
                @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}{\*\generator Pad;}\f0 Bolt \b loose\b0\par caf\'e9 \{1\}}".ToPlainText());
            Assert.Equal("plain", "plain".ToPlainText());
        }

        [Fact]
        public void CaldarioXml_ReadsTheAttributesOfAnExport()
        {
            System.Xml.Linq.XElement element = System.Xml.Linq.XElement.Parse(
                "<ch cre=\"1\" upd=\"0\" dat=\"2024-03-31 14:05:00\" ln=\"12.5\" id=\"x\" name=\"Car 1\"/>");
            // "1" reads true and "0" reads false even with a default of true. The absent "lif"
            // returns its default.
            Assert.True(CaldarioXml.GetAttributeBool(element, "cre"));
            Assert.False(CaldarioXml.GetAttributeBool(element, "upd", true));
            Assert.True(CaldarioXml.GetAttributeBool(element, "lif", true));
            Assert.Equal(new DateTime(2024, 3, 31, 14, 5, 0), CaldarioXml.GetAttributeDate(element, "dat"));
            Assert.Equal(12.5f, CaldarioXml.GetAttributeFloat(element, "ln"));
            // "x" is not an integer, so the default 4 is returned.
            Assert.Equal(4, CaldarioXml.GetAttributeInt(element, "id", 4));
            Assert.Equal("Car 1", CaldarioXml.GetAttributeString(element, "name"));
        }

        [Fact]
        public void SplashScreen_StaysUpForItsMinimumDuration()
        {
            // With a 300 ms minimum, Close called straight after Show must block until the time
            // has passed. The check allows 290 ms for timer granularity, and Close is also
            // expected to dispose the form.
            using (CALDARIOCommon.SplashScreen splash = new CALDARIOCommon.SplashScreen { MinimumDuration = TimeSpan.FromMilliseconds(300) })
            {
                Stopwatch watch = Stopwatch.StartNew();
                splash.Show();
                splash.Close();
                Assert.True(watch.ElapsedMilliseconds >= 290);
                Assert.True(splash.IsDisposed);
            }
        }
    }
}
