/*
 * Loads UTF-16 tab-separated wording files into WordingCtrl and reads words back by id for one
 * language column. WriteWording writes a header row and the given rows to a temporary file unique
 * to the test instance, and Dispose deletes it. The tests cover quoting and escapes, a row missing
 * its language column, an unsupported language, and an id that is not a number.
 */
using System;
using System.IO;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Xunit;

namespace Lorvolin.Bus.Tests.AcCommon
{
    /// <summary>
    /// UTF-16 tab-separated wording files read by WordingCtrl.
    /// </summary>
    public class WordingCtrlTests : IDisposable
    {
        private readonly string m_file = Path.Combine(Path.GetTempPath(), "wording_" + Guid.NewGuid().ToString("N") + ".txt");

        public void Dispose()
        {
            File.Delete(m_file);
        }

        private void WriteWording(params string[] rows)
        {
            // Encoding.Unicode writes UTF-16 little-endian with a byte order mark, the encoding
            // the reader expects; rows end in CRLF, including the last one.
            File.WriteAllText(m_file, "WordID\tJapanese\tEnglish\r\n" + string.Join("\r\n", rows) + "\r\n", Encoding.Unicode);
        }

        [Fact]
        public void ReadsLanguageColumnAndUnescapesText()
        {
            // The second value is quoted: inside it a literal backslash-n and doubled quotes
            // appear, which the next checks expect back as CRLF and single quotes.
            WriteWording("1001\tはい\tYes", "1002\t改行\t\"Line1\\nLine2 \"\"q\"\"\"");
            WordingCtrl wording = new WordingCtrl();

            Assert.Equal((int)WordingCtrl.eRET.OK, wording.LoadFile((int)WordingCtrl.LanguageType.ENG, m_file));
            Assert.Equal("Yes", wording.GetWord(1001));
            Assert.Equal("Line1\r\nLine2 \"q\"", wording.GetWord(1002));
            // A fresh WordingCtrl is used because the file has no column for that language, and
            // the load is refused with the bad language code.
            Assert.Equal((int)WordingCtrl.eRET.ERR_BAD_PARAM_LANG, new WordingCtrl().LoadFile((int)WordingCtrl.LanguageType.FRA, m_file));
        }

        [Fact]
        public void RowWithoutTheLanguageColumnGivesAnEmptyWord()
        {
            WriteWording("1001\tはい\tYes", "1002\t未訳", "1003\tいいえ\tNo");
            WordingCtrl wording = new WordingCtrl();

            Assert.Equal((int)WordingCtrl.eRET.OK, wording.LoadFile((int)WordingCtrl.LanguageType.ENG, m_file));
            // A row that stops before its English column still loads, giving an empty word rather
            // than an error, and the rows after it are read normally.
            Assert.Equal("", wording.GetWord(1002));
            Assert.Equal("No", wording.GetWord(1003));
        }

        [Fact]
        public void BadWordIdClearsTable()
        {
            // "10x2" is not a number, so loading fails with the word id format error.
            WriteWording("1001\tはい\tYes", "10x2\tいいえ\tNo");
            WordingCtrl wording = new WordingCtrl();

            Assert.Equal((int)WordingCtrl.eRET.ERR_INVALID_FORMAT_WORD_ID, wording.LoadFile((int)WordingCtrl.LanguageType.ENG, m_file));
            // Even id 1001, from a row that came before the bad one, now throws, so a failed load
            // leaves no table behind.
            Assert.Throws<WordingException>(() => wording.GetWord(1001));
        }
    }
}
