using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;

[assembly: FreshStore]

// The store and the project's SQL run on PostgreSQL: a private cluster (Debian's postgresql) is made for the test run in a
// temporary folder, on 127.0.0.1 at a free port, and stopped and removed as soon as this test process is gone.
static class TestDatabase
{
	[System.Runtime.CompilerServices.ModuleInitializer]
	internal static void Start()
	{
		string bin = Directory.GetDirectories("/usr/lib/postgresql").OrderBy(d => int.TryParse(Path.GetFileName(d), out int v) ? v : 0)
			.Select(d => Path.Combine(d, "bin")).Last(d => File.Exists(Path.Combine(d, "initdb")));
		string dir = Path.Combine(Path.GetTempPath(), "iszl-pg-" + Process.GetCurrentProcess().Id);
		Directory.CreateDirectory(dir);
		// initdb refuses root: the cluster then runs as the postgres user.
		string asPostgres = Environment.UserName == "root" ? "runuser -u postgres -- " : "";
		if (asPostgres.Length > 0)
			Run("chown", "postgres " + dir);
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		Run("sh", string.Format("-c \"{0}{1}/initdb -D {2}/data -A trust -U postgres -E UTF8 --locale=C --no-sync >{2}/initdb.log 2>&1\"", asPostgres, bin, dir));
		Run("sh", string.Format("-c \"{0}{1}/pg_ctl -D {2}/data -w -l {2}/log -o '-c listen_addresses=127.0.0.1 -p {3} -k {2} -c fsync=off -c synchronous_commit=off -c full_page_writes=off' start >/dev/null\"", asPostgres, bin, dir, port));
		// The watcher stops the cluster and removes its folder when this test process ends.
		Process.Start(new ProcessStartInfo("sh", string.Format("-c \"while kill -0 {0} 2>/dev/null; do sleep 1; done; {1}{2}/pg_ctl -D {3}/data -m fast stop >/dev/null 2>&1; rm -rf {3}\"", Process.GetCurrentProcess().Id, asPostgres, bin, dir))
			{ UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
		// The store and the programs the tests start (the Launcher) connect to it.
		Environment.SetEnvironmentVariable("ISZL_DATABASE", "Host=127.0.0.1;Port=" + port + ";Username=postgres;Database=postgres");
	}

	// Empties every table (the stored rows, not the tables or the project's procedures).
	internal static void Empty()
	{
		using (var connection = PriteTra.Data.DataStore.Open())
		using (var command = new Npgsql.NpgsqlCommand("DO $$ DECLARE t text; BEGIN SELECT string_agg(format('%I.%I', schemaname, tablename), ', ') INTO t FROM pg_tables"
			+ " WHERE schemaname NOT IN ('pg_catalog', 'information_schema'); IF t IS NOT NULL THEN EXECUTE 'TRUNCATE ' || t; END IF; END $$", connection))
			command.ExecuteNonQuery();
	}

	static void Run(string file, string arguments)
	{
		using (var process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false }))
		{
			process.WaitForExit();
			if (process.ExitCode != 0)
				throw new InvalidOperationException(file + " " + arguments + " exited with " + process.ExitCode);
		}
	}
}

// Each test begins as on a new installation: the server schemas an earlier test started are stopped and the store is
// emptied, so that the test's first start stores the seed alone (a start keeps the rows that are stored).
[AttributeUsage(AttributeTargets.Assembly)]
sealed class FreshStoreAttribute : Xunit.Sdk.BeforeAfterTestAttribute
{
	public override void Before(MethodInfo methodUnderTest)
	{
		PriteTra.Common.Starter.CurrentStarter?.Stop();
		TestDatabase.Empty();
	}
}
