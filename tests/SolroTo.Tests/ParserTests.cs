using System.Collections.Generic;
using Xunit;

namespace SolroTo.Tests;

public class ParserTests
{
    [Fact]
    public void Tasklist_rows_are_parsed_filtered_and_sorted()
    {
        // The blank line and the ERROR line are skipped, and the PAExec.exe row must be left out.
        // The rest is sorted by process name.
        string output = string.Join("\n",
            "",
            "ERROR: The RPC server is unavailable.",
            "\"svchost.exe\",\"900\",\"Services\",\"0\",\"12,345 K\",\"Running\",\"N/A\",\"0:00:01\",\"N/A\"",
            "\"PAExec.exe\",\"77\",\"Services\",\"0\",\"1,000 K\",\"Running\",\"NT AUTHORITY\\SYSTEM\",\"0:00:00\",\"N/A\"",
            "\"explorer.exe\",\"4120\",\"Console\",\"1\",\"80,100 K\",\"Running\",\"PC\\anna\",\"0:01:02\",\"Program Manager\"");

        var items = Reflect.Call<List<TaskItem>>("ParseTasklistOutput", output);

        Assert.Equal(new[] { "explorer.exe", "svchost.exe" }, items.ConvertAll(t => t.ProcessName));
        Assert.Equal("4120", items[0].PID);
        Assert.Equal("PC\\anna", items[0].UserName);
        // The "K" suffix becomes "KB", a "N/A" user becomes "-", and CPU, disk and network start
        // at zero values.
        Assert.Equal("80,100 KB", items[0].MemUsage);
        Assert.Equal("-", items[1].UserName);
        Assert.Equal(("0%", "0 B/s", "0 B/s"), (items[1].CPU, items[1].Disk, items[1].Network));
    }

    [Fact]
    public void Csv_line_keeps_quoted_commas_and_a_trailing_empty_field()
    {
        // A trailing comma still yields an empty final field.
        Assert.Equal(new[] { "a,b", "c", "" }, Reflect.Call<List<string>>("ParseCsvLine", "\"a,b\",c,"));
    }

    [Fact]
    public void Service_name_quotes_are_doubled_for_powershell()
    {
        Assert.Equal("O''Brien", Reflect.Call<string>("EscapeServiceNameForPs", "O'Brien"));
        // Null gives an empty string rather than throwing.
        Assert.Equal("", Reflect.Call<string>("EscapeServiceNameForPs", new object?[] { null }));
    }

    [Theory]
    [InlineData("1.2.10", "1.2.9", true)]
    [InlineData("1.2.0", "1.2.0", false)]
    [InlineData("not-a-version", "1.0.0", false)]
    public void Update_is_offered_only_for_a_newer_version(string latest, string current, bool expected)
    {
        Assert.Equal(expected, Reflect.Call<bool>("IsNewerVersion", latest, current));
    }
}
