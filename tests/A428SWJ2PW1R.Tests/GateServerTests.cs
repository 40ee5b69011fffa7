using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using TelroZo.Forms;
using Xunit;

namespace A428SWJ2PW1R.Tests
{
    /// <summary>GateServer の計測ファイル(FTP)</summary>
    public class GateServerTests
    {
        /// <summary>GateServer スタンドイン(pyftpdlib)を見本のコピーで 127.0.0.1:21 に起動する</summary>
        private static Process StartGateServer(string strRoot)
        {
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            // The loop walks up from the test's base directory to the first folder that contains
            // stubs/GateServer. TrimEnd('/') makes GetDirectoryName drop a whole level rather than
            // only a trailing slash.
            while (!Directory.Exists(Path.Combine(strDir, "stubs", "GateServer")))
            {
                strDir = Path.GetDirectoryName(strDir.TrimEnd('/'));
            }
            string strHtdocs = Path.Combine(strRoot, "www", "htdocs");
            Directory.CreateDirectory(strHtdocs);
            // Only the copies are served, so the test's rename never touches the sample files.
            foreach (string strFile in Directory.GetFiles(Path.Combine(strDir, "stubs", "GateServer", "www", "htdocs")))
            {
                File.Copy(strFile, Path.Combine(strHtdocs, Path.GetFileName(strFile)));
            }
            Process process = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p 21 -u gate -P gate -w -d " + strRoot) { UseShellExecute = false, RedirectStandardError = true });
            // Standard error is redirected and drained by an empty handler. This keeps the
            // server's log output from filling the pipe and stalling the server.
            process.ErrorDataReceived += (s, e) => { };
            process.BeginErrorReadLine();
            // The server is ready once a TCP connection to port 21 succeeds. A refused connect
            // counts as not yet ready.
            ProgramRunner.WaitFor(() => { try { new TcpClient("127.0.0.1", 21).Close(); return true; } catch (SocketException) { return false; } }, "ftp");
            return process;
        }

        /// <summary>計測中・停止中の一覧、計測停止でファイル名に接頭辞が付き一覧を移る</summary>
        [Fact]
        public void ListsAndStopsMeasuringFile()
        {
            // A unique directory per run keeps the test apart from other runs and from leftovers.
            string strRoot = Path.Combine(Path.GetTempPath(), "gate_" + Guid.NewGuid().ToString("N"));
            Process server = StartGateServer(strRoot);
            try
            {
                using (ProgramRunner runner = new ProgramRunner(ProgramRunner.AppInfoNoButtonMessage()))
                {
                    // The handler opens a modal input box, so a synchronous Invoke would not
                    // return until the box closed. Posting the click lets WaitForm find the box
                    // instead.
                    runner.Main.BeginInvoke(new Action(() => runner.Call(runner.Child, "buttonFtp_Click", null, EventArgs.Empty)));
                    FormInputBox input = ProgramRunner.WaitForm<FormInputBox>();
                    runner.Ui(() =>
                    {
                        ProgramRunner.Field<TextBox>(input, "textBoxUser").Text = "gate";
                        ProgramRunner.Field<TextBox>(input, "textBoxPass").Text = "gate";
                    });
                    runner.Call(input, "buttonOK_Click", null, EventArgs.Empty);
                    FormA428SWJ2PW1RFtp ftp = ProgramRunner.WaitForm<FormA428SWJ2PW1RFtp>();
                    ListView measuring = ProgramRunner.Field<ListView>(ftp, "doubleBufferdListView1");
                    ListView stopped = ProgramRunner.Field<ListView>(ftp, "doubleBufferdListView2");
                    // The lists fill asynchronously. The wait runs until the sample set shows two
                    // measuring files and one stopped file.
                    ProgramRunner.WaitFor(() => 2 == runner.Ui(() => measuring.Items.Count) && 1 == runner.Ui(() => stopped.Items.Count), "lists");
                    // The stopped file's name carries the A428SW-J2PW1R_ prefix that stopping
                    // adds.
                    Assert.Equal("A428SW-J2PW1R_S003_mon.cfg", runner.Ui(() => stopped.Items[0].SubItems[1].Text));
                    runner.Ui(() =>
                    {
                        foreach (ListViewItem item in measuring.Items)
                        {
                            // Exactly one item is selected, S001_mon.cfg, so only that file is
                            // stopped.
                            item.Selected = "S001_mon.cfg" == item.SubItems[1].Text;
                        }
                    });
                    // Stop is posted because it asks for confirmation. TakeMessageBox answers that
                    // with Yes.
                    runner.Main.BeginInvoke(new Action(() => runner.Call(ftp, "buttonStop_Click", null, EventArgs.Empty)));
                    Assert.Contains("計測を停止しますか", runner.TakeMessageBox());
                    ProgramRunner.WaitFor(() => 2 == runner.Ui(() => stopped.Items.Count), "moved");
                    // The server must now hold the prefixed name, and not the old one, and the
                    // measuring list is down to one item.
                    Assert.True(File.Exists(Path.Combine(strRoot, "www", "htdocs", "A428SW-J2PW1R_S001_mon.cfg")));
                    Assert.False(File.Exists(Path.Combine(strRoot, "www", "htdocs", "S001_mon.cfg")));
                    Assert.Equal(1, runner.Ui(() => measuring.Items.Count));
                }
            }
            finally
            {
                // The server is killed before its root is deleted, and both run even when an
                // assertion failed.
                server.Kill();
                Directory.Delete(strRoot, true);
            }
        }
    }
}
