using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading;

/// <summary>
/// Serves the site with the repository's start script for the tests' lifetime, then stops it.
/// </summary>
public class SiteFixture : IDisposable
{
    public const string Address = "http://127.0.0.1:8080/";

    private readonly Process m_start;

    public SiteFixture()
    {
        string root = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "start")))
            root = Path.GetDirectoryName(root.TrimEnd('/'));
        m_start = Process.Start(new ProcessStartInfo("bash", Path.Combine(root, "start")) { UseShellExecute = false });

        // The first request also compiles the pages, so it may take a while.
        using (HttpClient client = new HttpClient())
            for (int i = 0; i < 120; i++)
            {
                try
                {
                    if (client.GetAsync(Address).Result.IsSuccessStatusCode)
                        return;
                }
                catch (AggregateException)
                {
                }
                Thread.Sleep(1000);
            }
        Dispose();
        throw new TimeoutException("The site did not answer at " + Address);
    }

    public void Dispose()
    {
        Process.Start("kill", "-TERM " + m_start.Id).WaitForExit();
        m_start.WaitForExit();
    }
}
