using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SolroTo.Tests;

public class ServicesTests
{
    private static List<ServiceItem> Parse(string output) => Reflect.Call<List<ServiceItem>>("ParseServicesJson", output);

    [Fact]
    public void Array_gives_sorted_items_with_nulls_as_empty()
    {
        // Items sort by DisplayName, and null Description or StartName becomes "". Name, State,
        // StartMode and StartName map to ServiceName, Status, StartupType and LogOnAs.
        var items = Parse("[{\"Name\":\"wuauserv\",\"DisplayName\":\"Windows Update\",\"Description\":null,\"State\":\"Stopped\",\"StartMode\":\"Manual\",\"StartName\":\"LocalSystem\"}," +
                          "{\"Name\":\"Spooler\",\"DisplayName\":\"Print Spooler\",\"Description\":\"Queues jobs\",\"State\":\"Running\",\"StartMode\":\"Auto\",\"StartName\":null}]");
        Assert.Equal(new[] { "Print Spooler", "Windows Update" }, items.Select(s => s.DisplayName));
        var w = items[1];
        Assert.Equal(("wuauserv", "", "Stopped", "Manual", "LocalSystem"), (w.ServiceName, w.Description, w.Status, w.StartupType, w.LogOnAs));
        Assert.Equal(("Queues jobs", "Running", "Auto", ""), (items[0].Description, items[0].Status, items[0].StartupType, items[0].LogOnAs));
    }

    [Theory]
    [InlineData("{\"Name\":\"Spooler\",\"DisplayName\":\"Print Spooler\",\"State\":\"Running\"}")]
    [InlineData("C:\\Windows\\system32>echo [begin]\n[{\"Name\":\"Spooler\",\"DisplayName\":\"Print Spooler\",\"State\":\"Running\"}]\r\nC:\\Windows\\system32>echo {end}")]
    public void Single_object_and_prompt_lines_give_one_item(string output)
    {
        var s = Assert.Single(Parse(output));
        Assert.Equal(("Spooler", "Print Spooler", "Running", ""), (s.ServiceName, s.DisplayName, s.Status, s.Description));
    }

    [Theory]
    [InlineData("")]
    [InlineData("\nC:\\Windows\\system32>\n")]
    public void No_json_gives_an_empty_list(string output) => Assert.Empty(Parse(output));
}
