/*
 * Exercises IndexedTextFile: which bytes end a line, how encodings are read, and how filters keep
 * or bookmark lines. It also checks how LoadIndex(true, ...) extends an existing index when the
 * file changes. FileChanged is compared before and after updates to show how growth, shrinking and
 * replacement are told apart. Progress callbacks that return false stop loads partway, and later
 * updates must go on from the lines kept.
 */
using System.IO;
using System.Linq;
using System.Text;
using LogViewer.Net;
using Xunit;

namespace LogViewer.Net.Tests
{
    public class IndexedTextFileTests : TestBase
    {
        [Fact]
        public void EveryKindOfLineEndingEndsALine_AndALastLineWithoutEndingCounts()
        {
            // CRLF, LF and a lone CR each end a line, the blank CRLF gives an empty line, and the
            // unterminated last gives a sixth.
            IndexedTextFile idt = Index(NewFile("one\r\ntwo\nthree\rfour\r\n\r\nlast"));

            Assert.Equal(new[] { "one", "two", "three", "four", "", "last" }, AllLines(idt));
            // Index 6 is one past the last line, so Lines returns null instead of throwing.
            Assert.Null(idt.Lines(6));
            // With no filter, the line number equals the index.
            Assert.Equal(5u, idt.GetLineNumber(5));
        }

        [Fact]
        public void EncodingsAreReadAsLvFileStreamKnowsThem()
        {
            // UTF-16 little endian with a byte order mark, which ENCODING_DEFAULT must detect.
            byte[] unicode = Encoding.Unicode.GetBytes("\uFEFFd\u00e9j\u00e0\r\nvu\r\n");
            Assert.Equal(new[] { "d\u00e9j\u00e0", "vu" }, AllLines(Index(NewFile(unicode, ".log"), lvFileStream.ENCODING_DEFAULT)));
            // No byte order mark here, so the encoding is named explicitly.
            Assert.Equal(new[] { "vu", "x" }, AllLines(Index(NewFile(Encoding.Unicode.GetBytes("vu\nx"), ".log"), lvFileStream.ENCODING_UNICODE)));

            string latin = NewFile(new byte[] { (byte)'c', 0xE9, (byte)'\n', (byte)'a' }, ".log");
            // The single byte 0xE9 decodes through code page 1252 but becomes a question mark
            // under the default encoding.
            Assert.Equal(new[] { "c\u00e9", "a" }, AllLines(Index(latin, 1252)));
            Assert.Equal(new[] { "c?", "a" }, AllLines(Index(latin, lvFileStream.ENCODING_DEFAULT)));
        }

        [Fact]
        public void AStandardFilterKeepsTheMatchingLinesWithTheirOwnNumbers_ABookmarkFilterMarksThem()
        {
            string fileName = NewFile("ok\nerror 1\nok\nERROR 2\n");
            // Simple matching is case-insensitive here: error and ERROR both match.
            lvFilter filter = new lvFilter(Options) { Expression = "error", FilterMatchType = lvFilterMatchType.Simple };

            IndexedTextFile idt = Index(fileName, 0, filter);
            Assert.Equal(new[] { "error 1", "ERROR 2" }, AllLines(idt));
            // The kept lines keep their original numbers 1 and 3, not 0 and 1.
            Assert.Equal(new[] { 1u, 3u }, new[] { idt.GetLineNumber(0), idt.GetLineNumber(1) });
            Assert.Equal(0, idt.Bookmarks.Count);

            filter.FilterType = lvFilterType.Bookmark;
            idt = Index(fileName, 0, filter);
            Assert.Equal(4, idt.Index.Count);
            Assert.Equal(2, idt.Bookmarks.Count);
            Assert.True(idt.Bookmarks.IsBookmarked(3));
            Assert.False(idt.Bookmarks.IsBookmarked(2));
        }

        [Fact]
        public void AnUpdateIndexesOnlyWhatWasAppended_AndCompletesAnOpenLastLine()
        {
            string fileName = NewFile("a\nhalf");
            IndexedTextFile idt = Index(fileName);
            // The append finishes the open last line half, so the update must re-read that line
            // instead of indexing only from the old end.
            File.AppendAllText(fileName, " done\nb\n");

            Assert.Equal(FileChangeDetectedType.Increased, idt.FileChanged);
            Assert.True(idt.LoadIndex(true, null, null));
            Assert.Equal(new[] { "a", "half done", "b" }, AllLines(idt));
            Assert.Equal(2u, idt.GetLineNumber(2));
            Assert.Equal(FileChangeDetectedType.None, idt.FileChanged);
        }

        [Fact]
        public void AnUpdateReadsAFileReplacedByOneThatStartsTheSame()
        {
            string fileName = NewFile("a\nb\n");
            IndexedTextFile idt = Index(fileName);
            Assert.Equal("a", idt.Lines(0));
            File.Delete(fileName);
            // The file is deleted and rewritten, but because it begins with the old contents it
            // counts as grown.
            File.WriteAllText(fileName, "a\nb\nnew\n");

            Assert.Equal(FileChangeDetectedType.Increased, idt.FileChanged);
            Assert.True(idt.LoadIndex(true, null, null));
            Assert.Equal(new[] { "a", "b", "new" }, AllLines(idt));
        }

        [Fact]
        public void AnUpdateThatProgressStopsKeepsItsLines_AndTheNextUpdateGoesOnFromThem()
        {
            string fileName = NewFile("0\r\n");
            IndexedTextFile idt = Index(fileName);
            string[] lines = Enumerable.Range(0, 5001).Select(i => i.ToString()).ToArray();
            File.AppendAllText(fileName, string.Join("\r\n", lines.Skip(1)) + "\r\n");
            int calls = 0;

            // The callback returns true on its first call and false after, so the update stops.
            // The 4096 lines indexed by then are kept, and the file still counts as grown.
            Assert.False(idt.LoadIndex(true, delegate { return ++calls == 1; }, null));
            Assert.Equal(4096, idt.Index.Count);
            Assert.Equal(FileChangeDetectedType.Increased, idt.FileChanged);
            // The next update goes on from there to all 5001 lines.
            Assert.True(idt.LoadIndex(true, null, null));
            Assert.Equal(lines, AllLines(idt));
        }

        [Fact]
        public void ALoadThatProgressStopsGoesOnOnceTheFileGrows()
        {
            string[] lines = Enumerable.Range(0, 5000).Select(i => i.ToString()).ToArray();
            string fileName = NewFile(string.Join("\r\n", lines) + "\r\n");
            IndexedTextFile idt = new IndexedTextFile(fileName, 0);
            int calls = 0;

            // A first load stopped partway reports no change until the file actually grows.
            Assert.False(idt.LoadIndex(false, delegate { return ++calls == 1; }, null));
            Assert.Equal(FileChangeDetectedType.None, idt.FileChanged);
            File.AppendAllText(fileName, "zz last\r\n");
            Assert.Equal(FileChangeDetectedType.Increased, idt.FileChanged);
            Assert.True(idt.LoadIndex(true, null, null));
            Assert.Equal(lines.Concat(new[] { "zz last" }), AllLines(idt));
        }

        [Fact]
        public void FileChangedTellsGrowthFromShrinkingAndReplacement()
        {
            string fileName = NewFile("first line\nsecond\n");
            IndexedTextFile idt = Index(fileName);
            Assert.Equal(FileChangeDetectedType.None, idt.FileChanged);

            File.WriteAllText(fileName, "first line\n");
            Assert.Equal(FileChangeDetectedType.Decreased, idt.FileChanged);

            // Same 18-byte length as the original but a different first line, so it counts as
            // replaced.
            File.WriteAllText(fileName, "FIRST LINE\nSECOND\n");
            Assert.Equal(FileChangeDetectedType.ReCreated, idt.FileChanged);

            File.WriteAllText(fileName, "other line\nsecond\nand more\n");
            // Longer than before but starting differently, so it counts as replaced, not grown.
            Assert.Equal(FileChangeDetectedType.ReCreated, idt.FileChanged);
        }

        [Fact]
        public void IndexingStopsWhenProgressSaysSo_AndAnEmptyFileHasNoLine()
        {
            IndexedTextFile idt = new IndexedTextFile(NewFile("a\nb\n"), 0);
            Assert.False(idt.LoadIndex(false, delegate { return false; }, null));

            idt = Index(NewFile(""));
            Assert.Equal(0, idt.Index.Count);
            // A file that doesn't exist makes LoadIndex return false.
            Assert.False(new IndexedTextFile(Path.Combine(Temp, "missing.log"), 0).LoadIndex(false, null, null));
        }
    }
}
