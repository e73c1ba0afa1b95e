using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SolroTo.Tests;

public class TaskManagerTests
{
    [Fact]
    public void Wmic_perf_columns_found_by_header_merge_into_tasklist_rows()
    {
        const string wmic = "\r\nC:\\Windows\\system32>\r\n" +
            "Node,IDProcess,IOOtherBytesPersec,IOReadBytesPersec,IOWriteBytesPersec,Name,PercentProcessorTime,WorkingSetPrivate\r\n" +
            "WS01,1234,2048,1024,512,chrome,12,104857600\r\n" +
            "WS01,5678,0,100,0,svchost,3,2048000\r\n";
        const string tasklist =
            "\"chrome.exe\",\"1234\",\"Console\",\"1\",\"102,400 K\",\"Running\",\"WS01\\user\",\"0:00:10\",\"N/A\"\n" +
            "\"svchost.exe\",\"5678\",\"Services\",\"0\",\"2,000 K\",\"Unknown\",\"N/A\",\"0:00:01\",\"N/A\"\n" +
            "\"notepad.exe\",\"999\",\"Console\",\"1\",\"4,000 K\",\"Running\",\"WS01\\user\",\"0:00:00\",\"Untitled\"\n";

        var items = Reflect.Call<List<TaskItem>>("ParseTasklistOutput", tasklist);
        Reflect.Call("MergeTaskData", items, Reflect.Call<Dictionary<string, PerfData>>("ParseWmiPerfOutput", wmic));
        var rows = items.ToDictionary(t => t.PID, t => (t.CPU, t.Disk, t.Network));

        Assert.Equal(("12%", "1.5 KB/s", "2.0 KB/s"), rows["1234"]);
        Assert.Equal(("3%", "100 B/s", "0 B/s"), rows["5678"]);
        Assert.Equal(("0%", "0 B/s", "0 B/s"), rows["999"]);
    }
}
