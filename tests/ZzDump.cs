using System.Linq;
using PriteTra.Description.Realization;
using Xunit;
using Xunit.Abstractions;
[Collection("Zendezo")]
public class IszlHandlerDump
{
    private readonly ITestOutputHelper o;
    public IszlHandlerDump(ITestOutputHelper o) { this.o = o; }
    [Fact]
    public void Dump()
    {
        IszlServerSetup.Start();
        foreach (var n in System.IO.File.ReadAllText("/tmp/wt3_dump.txt").Split(new[]{' ','\n'}, System.StringSplitOptions.RemoveEmptyEntries))
        {
            var od = ObjectDescription.Find(n);
            if (od == null) { o.WriteLine(n + " NONE"); continue; }
            o.WriteLine(n + " pk=" + od.PrimaryKey?.Name + " concrete=" + od.Concrete.Name + " : " + string.Join(",", od.Attributes.Select(a => a.Name + (a.IsLink ? "*" : ""))));
        }
    }
}
