using System.Collections.Generic;
using Xunit;

namespace SolroTo.Tests;

public class ConnectionTests
{
    [Fact]
    public void Query_user_rows_keep_active_and_disconnected_sessions()
    {
        // The prompt line, the column header, the blank line and the echo marker must all be
        // skipped so only the two session rows remain.
        string output = string.Join("\n",
            "C:\\Windows\\system32>query user",
            " USERNAME              SESSIONNAME        ID  STATE   IDLE TIME  LOGON TIME",
            ">anna                  console             1  Active      none   1/3/2026 8:02 AM",
            " bob                                       2  Disc        1:05   1/3/2026 7:40 AM",
            "",
            "C:\\Windows\\system32>echo __SOLROTO_x__");

        var users = Reflect.Call<List<(string, string, string, string, bool)>>("ParseQueryUserOutput", output);

        // The leading '>' on anna's row is dropped and sets the last field true. Bob's blank
        // session column gives an empty string instead of shifting his ID into it.
        Assert.Equal(new List<(string, string, string, string, bool)>
        {
            ("anna", "console", "1", "Active", true),
            ("bob", "", "2", "Disc", false),
        }, users);
    }

    [Theory]
    [InlineData("")]
    [InlineData("No User exists for *")]
    public void Query_user_without_sessions_gives_no_users(string output)
    {
        Assert.Empty(Reflect.Call<List<(string, string, string, string, bool)>>("ParseQueryUserOutput", output));
    }

    /// <summary>
    /// For a domain, a short host gets the DNS suffix and the account gets the NetBIOS prefix.
    /// Already qualified values are never doubled.
    /// </summary>
    [Theory]
    [InlineData("pc01", "admin", false, "pc01", "admin")]
    [InlineData("pc01", "admin", true, "pc01.corp.local", "CORP\\admin")]
    [InlineData("pc02.corp.local", "CORP\\admin", true, "pc02.corp.local", "CORP\\admin")]
    public void Connect_target_builds_host_and_account(string computer, string user, bool isDomain, string host, string account)
    {
        var target = Reflect.Call<(string, string)>("BuildConnectTarget", computer, user, isDomain, "CORP", "corp.local");

        Assert.Equal((host, account), target);
    }
}
