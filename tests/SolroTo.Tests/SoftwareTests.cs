using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SolroTo.Tests;

public class SoftwareTests
{
    [Fact]
    public void Inventory_parser_reads_both_hives_and_skips_nameless_entries_and_prompt_lines()
    {
        string output = "C:\\Windows\\system32>powershell -Command \"... @{n='Hive';e={'64'}} ...\"\n" +
            "[{\"DisplayName\":\"Zip Tool\",\"DisplayVersion\":\"2.1\",\"Publisher\":\"Acme\",\"InstallLocation\":\"C:\\\\Zip\"," +
            "\"InstallSource\":null,\"InstallDate\":\"20240131\",\"EstimatedSize\":2048,\"UninstallString\":\"C:\\\\Zip\\\\un.exe\",\"Hive\":\"64\"}," +
            "{\"DisplayName\":null,\"Hive\":\"64\"}," +
            "{\"DisplayName\":\"Old App\",\"InstallDate\":\"3/15/2021\",\"Hive\":\"32\"}]\n" +
            "C:\\Windows\\system32>";
        var items = Reflect.Call<List<SoftwareItem>>("ParseSoftwareInventory", output);

        Assert.Equal(new[] { "Old App", "Zip Tool" }, items.Select(i => i.Name));
        Assert.Equal(new[] { "1", "2" }, items.Select(i => i.Index));
        Assert.Equal(("32-bit", "3/15/2021", "3/15/2021"), (items[0].Compatibility, items[0].InstallDate, items[0].InstalledOn));
        var zip = items[1];
        Assert.Equal(("2.1", "Acme", "64-bit", "C:\\Zip", "", "20240131", "2024-01-31", 2048L, "C:\\Zip\\un.exe"),
            (zip.Version, zip.Manufacturer, zip.Compatibility, zip.InstalledLocation, zip.Source, zip.InstallDate,
             zip.InstalledOn, zip.EstimatedSizeKB, zip.UninstallString));
    }

    [Fact]
    public void Inventory_parser_takes_one_object_and_no_json()
    {
        var one = Reflect.Call<List<SoftwareItem>>("ParseSoftwareInventory", "{\"DisplayName\":\"Solo\",\"Hive\":\"64\"}\n");
        Assert.Equal("Solo", Assert.Single(one).Name);
        Assert.Null(Reflect.Call("ParseSoftwareInventory", "C:\\Windows\\system32>\nAccess is denied."));
    }

    [Fact]
    public void Filter_combines_boxes_year_and_publisher()
    {
        var items = new List<SoftwareItem>
        {
            new() { Name = "Zip Tool", Manufacturer = "Acme", Compatibility = "64-bit", InstalledOn = "2024-01-31" },
            new() { Name = "Zip Viewer", Manufacturer = "Acme Labs", Compatibility = "32-bit", InstalledOn = "2023-05-02" },
            new() { Name = "Editor", Manufacturer = "acme", Compatibility = "64-bit", InstalledOn = "3/15/2024" },
        };
        string[] Boxes(string name = "", string comp = "") => new[] { name, "", "", comp, "", "", "", "", "" };
        List<string> Run(string[] texts, string? year, string? publisher) =>
            Reflect.Call<List<SoftwareItem>>("FilterSoftware", items, texts, year, publisher).Select(i => i.Name).ToList();

        Assert.Equal(3, Run(Boxes(" "), null, null).Count);
        Assert.Equal(new[] { "Zip Tool", "Zip Viewer" }, Run(Boxes("ZIP"), null, null));
        Assert.Equal(new[] { "Zip Viewer" }, Run(Boxes("zip", "32"), null, null));
        Assert.Equal(new[] { "Zip Tool" }, Run(Boxes(), "2024", null));
        Assert.Equal(new[] { "Zip Tool", "Editor" }, Run(Boxes(), "", "ACME"));
        Assert.Empty(Run(Boxes("editor"), "2024", "Acme"));
    }

    [Theory]
    [InlineData("MsiExec.exe /I{1A2B3C4D-1111-2222-3333-444455556666}", "start \"\" /wait MsiExec.exe /X{1A2B3C4D-1111-2222-3333-444455556666} /qn /norestart")]
    [InlineData("\"C:\\Program Files\\Zip\\un.exe\" /S", "\"C:\\Program Files\\Zip\\un.exe\" /S")]
    public void Uninstall_command_makes_msi_a_quiet_removal(string uninstall, string expected)
    {
        Assert.Equal(expected, Reflect.Call<string>("BuildUninstallCommand", uninstall));
    }
}
