/*
 * Tests the string table loader with files written beside the test binaries and with an embedded
 * resource. Each test loads a table and checks the results of Translate and TranslateFormat. The
 * last loaded table persists between calls, and parallel test runs are turned off for the
 * assembly.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StringTableTests {
    /// <summary>
    /// Every call overwrites the same table.txt, so a test must load it before writing the next
    /// one.
    /// </summary>
    static string TableFile(string content) {
        var path = Path.Combine(AppContext.BaseDirectory, "table.txt");
        File.WriteAllText(path, content);
        return path;
    }

    [Fact]
    public void FileTableTranslatesItsLines() {
        // The lines cover a comment line, an inline comment, a three-digit ID, an ID with no text,
        // an escaped line break and format placeholders.
        StringTableLoader.LoadFromFile(TableFile("// comment line\r\n1001 Hello // inline comment\r\n"
            + "102 Short ID\r\n1003\r\n1004 One\\r\\nTwo\r\n1005 {0} has {1}\r\n"));
        Assert.Equal("Hello", StringTableLoader.Translate(1001, "fallback"));
        Assert.Equal("Short ID", StringTableLoader.Translate(102, "fallback"));
        // An ID with no text maps to an empty string, not to the fallback.
        Assert.Equal("", StringTableLoader.Translate(1003, "fallback"));
        Assert.Equal("One" + Environment.NewLine + "Two", StringTableLoader.Translate(1004, "fallback"));
        Assert.Equal("Ann has 3", "fallback".TranslateFormat(1005, "Ann", 3));
        // ID 9999 is missing, so the extension formats the string it is called on, which gives
        // "Missing Ann".
        Assert.Equal("Missing Ann", "Missing {0}".TranslateFormat(9999, "Ann"));
    }

    [Fact]
    public void BadTablesAndArgumentsKeepWhatTheyCan() {
        StringTableLoader.LoadFromFile(TableFile("1001 First\n1002 {0} and {1}\n1001 Again\n1003 Lost\n"));
        // A repeated ID stops the load: the entries before it stay, the ones after it are lost.
        Assert.Equal("First", StringTableLoader.Translate(1001, "fallback"));
        Assert.Equal("fallback", StringTableLoader.Translate(1003, "fallback"));
        // Too few format arguments give the text unformatted.
        Assert.Equal("{0} and {1}", "fallback".TranslateFormat(1002, "one"));
        // A missing file keeps the previous table.
        StringTableLoader.LoadFromFile(Path.Combine(AppContext.BaseDirectory, "no-such-table.txt"));
        Assert.Equal("First", StringTableLoader.Translate(1001, "fallback"));
    }

    [Fact]
    public void ResourceTableTranslatesAndAMissingOneKeepsIt() {
        var asm = typeof(StringTableTests).Assembly;
        StringTableLoader.LoadFromResource(asm, "Table.txt");
        Assert.Equal("From the resource", StringTableLoader.Translate(2001, "fallback"));
        StringTableLoader.LoadFromResource(asm, "Missing.txt");
        Assert.Equal("From the resource", StringTableLoader.Translate(2001, "fallback"));
    }
}
