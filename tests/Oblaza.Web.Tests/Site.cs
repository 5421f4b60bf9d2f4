/*
 * Starts the site once per test class with start.sh from the repository root on a fresh database,
 * and waits until the list page answers. Any existing database is moved to ".bak" first. Dispose
 * stops the whole process tree, deletes the test database and moves the backup back.
 */
using System.Diagnostics;

namespace Oblaza.Web.Tests
{
    /// <summary>
    /// 用 README 的启动命令（start.sh）在新建的数据库上启动站点；原有数据库先移开，测完放回。
    /// </summary>
    public sealed class Site : IDisposable
    {
        /// <summary>
        /// Found by walking up from the test output folder to the first directory holding start.sh.
        /// </summary>
        public static readonly string Root = FindRoot(AppContext.BaseDirectory);
        public static readonly string Db = Path.Combine(Root, "Oblaza.Web/App_Data/TeacherInfo.db");
        public readonly HttpClient Http;
        private readonly Process start;

        public Site()
        {
            if (File.Exists(Db)) File.Move(Db, Db + ".bak", true);
            // The same port goes to start.sh, so client and site agree.
            string port = Environment.GetEnvironmentVariable("PORT") ?? "8089";
            Http = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:" + port + "/") };
            var psi = new ProcessStartInfo("bash", "start.sh") { WorkingDirectory = Root };
            psi.Environment["PORT"] = port;
            start = Process.Start(psi);
            // Polls once a second for up to three minutes.
            for (DateTime until = DateTime.Now.AddMinutes(3); ; Thread.Sleep(1000))
            {
                if (start.HasExited || DateTime.Now > until)
                {
                    Dispose();  // 未启动时 xunit 不会调用 Dispose：原有数据库也要放回
                    throw new Exception("站点未能启动");
                }
                // A refused connection surfaces from Result as AggregateException and is
                // swallowed, so polling continues.
                try { if (Http.GetAsync("ViewTeacherInfo.aspx").Result.IsSuccessStatusCode) break; }
                catch (AggregateException) { }
            }
        }

        public void Dispose()
        {
            // Kills the tree, not just bash, so a server started by the script stops too.
            start.Kill(true);
            start.WaitForExit();
            File.Delete(Db);
            if (File.Exists(Db + ".bak")) File.Move(Db + ".bak", Db);
        }

        private static string FindRoot(string dir) =>
            File.Exists(Path.Combine(dir, "start.sh")) ? dir : FindRoot(Path.GetDirectoryName(dir.TrimEnd('/')));
    }
}
