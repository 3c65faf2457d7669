/*
 * Launches a Python script with the Python runtime stored next to this executable, and shows a
 * message box instead if either file is missing or the start fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal static class Program {
    [STAThread]
    private static void Main() {
        string baseDir = AppDomain.CurrentDomain.BaseDirectory;
        string runtimeDir = Path.Combine(baseDir, "runtime");
        string pythonw = Path.Combine(runtimeDir, "pythonw.exe");
        string script = Path.Combine(baseDir, "app", "win_vpn.py");
        if (!File.Exists(pythonw) || !File.Exists(script)) {
            MessageBox.Show("Installation files are incomplete. Please reinstall VelroLin.", "VelroLin");
            return;
        }

        // The script path is quoted so that an install folder with spaces stays one argument.
        var info = new ProcessStartInfo {
            FileName = pythonw,
            Arguments = "-I \"" + script + "\"",
            WorkingDirectory = baseDir,
            UseShellExecute = false,
            CreateNoWindow = true
        };
        // These point Tcl and Tk at the library folders inside the runtime folder rather than at
        // any system-wide install.
        info.EnvironmentVariables["TCL_LIBRARY"] = Path.Combine(runtimeDir, "tcl", "tcl8.6");
        info.EnvironmentVariables["TK_LIBRARY"] = Path.Combine(runtimeDir, "tcl", "tk8.6");
        info.EnvironmentVariables["PYTHONUTF8"] = "1";
        try {
            // The launcher does not wait for the script, so it exits as soon as the child process
            // starts.
            Process.Start(info);
        } catch (Exception ex) {
            MessageBox.Show("Unable to start VelroLin: " + ex.Message, "VelroLin");
        }
    }
}
