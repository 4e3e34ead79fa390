using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;
using System.Drawing;

namespace LogViewer.Net
{
public class CTool
{
    public static string GetFolderPath(string strTitle)
    {
        return null;
    }

    // Réceptionne le Fichier Sélectionné à l'Ouverture.
    public static string GetUserOpenFile(string strTitle, string strMask)
    {
        return GetUserOpenFile(strTitle, strMask, "");
    }

    // Réceptionne le Fichier Sélectionné à l'Ouverture, Start dans le répertoire strPath.
    public static string GetUserOpenFile(string strTitle, string strMask, string strPath)
    {
        OpenFileDialog OFD = new OpenFileDialog();
        OFD.InitialDirectory = strPath;
        OFD.CheckPathExists = true;
        OFD.AddExtension = true;
        OFD.Filter = strMask;
        OFD.Title = strTitle;
        OFD.FilterIndex = 1;
        OFD.RestoreDirectory = true;
        // A null return means the user cancelled.
        if (OFD.ShowDialog() != DialogResult.OK)
            return null;
        else
            return OFD.FileName;
    }

    // Réceptionne le Fichier Sélectionné à l'Enregistrement, Start dans le répertoire strPath.
    public static string GetUserSaveFile(string strTitle, string strMask, string strPath)
    {
        SaveFileDialog OFD = new SaveFileDialog();
        OFD.CheckFileExists = false;
        OFD.AddExtension = true;
        OFD.Filter = strMask;
        OFD.Title = strTitle;
        OFD.InitialDirectory = strPath;
        OFD.FilterIndex = 1;
        OFD.RestoreDirectory = true;
        if (OFD.ShowDialog() != DialogResult.OK)
            return null;
        else
            return OFD.FileName;
    }

    // Fonction permettant d'obtenir les éléments d'une font de la part de l'utilisateur
    public static Font GetUserFont(Font f)
    {
        FontDialog F = new FontDialog();
        F.Font= f;
        // On cancel the caller's font comes back unchanged rather than null.
        if (F.ShowDialog() == DialogResult.OK )
            return F.Font;
        else
            return f;
    }

    // Fonction permettant d'obtenir une couleur de la part de l'utilisateur
    public static bool GetUserColor(TextBox t)
    {
        Color C = t.BackColor;
        if (GetUserColor(ref C))
        {
            t.BackColor = C;
            // The text box shows the chosen colour as an HTML string, for example "#FF0000" or a
            // named colour.
            t.Text = ColorTranslator.ToHtml(t.BackColor);
            return true;
        }
        else
            return false;
    }

    // Fonction permettant d'obtenir une couleur de la part de l'utilisateur
    public static bool GetUserColor(ref Color CurrentColor)
    {
        ColorDialog CD = new ColorDialog();
        CD.AllowFullOpen = true;
        CD.ShowHelp = true;
        CD.Color = CurrentColor;
        if (CD.ShowDialog() == DialogResult.OK)
        {
            CurrentColor = CD.Color;
            return true;
        }
        else
            return false;
    }

    // Execute un Fichier.
    public static bool ExecFile(string strFile)
    {
        return true;
    }

    // Permet de lancer une application par le process.
    public static bool ExecProgram(string strProgram, string strParameter, bool booWait)
    {
        int intExitCode = 0;
        return ExecProgram(strProgram, strParameter, booWait, ref intExitCode);
    }

    // Permet de lancer une application par le process.
    public static bool ExecProgram(string strProgram, string strParameter, bool booWait, ref int intExitCode)
    {
        return ExecProgram(strProgram, strParameter, booWait, ref intExitCode, false);
    }

    // Permet de lancer une application par le process.
    public static bool ExecProgram(string strProgram, string strParameter, bool booWait, ref int intExitCode, bool booSameProcess)
    {
        // Any failure to start or wait is reported only as false; intExitCode keeps its incoming
        // value then.
        try
        {
            Process Proc;
            if (booSameProcess)
                Proc = Process.GetCurrentProcess();
            else
                Proc = new Process();
            Proc.EnableRaisingEvents = false;
            Proc.StartInfo.FileName = strProgram;
            Proc.StartInfo.Arguments = strParameter;
            Proc.Start();
            // Pumps pending messages once after start so the UI stays responsive before a possible
            // blocking wait.
            UTILS.DoEvents();
            if (booWait)
            {
                // With booWait this blocks the calling thread, including the UI thread, until the
                // program exits.
                Proc.WaitForExit();
                intExitCode = Proc.ExitCode;
            }
            Proc.Close();
            return true;
        }
        catch
        {
            return false;
        }
    }
}
}
