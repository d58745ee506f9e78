/*
 * Starts the Windows sound player as a separate process. It finds the player folder next to the
 * running tool when the tool sits under Tools\Sound, and otherwise from an environment variable.
 * It then runs a batch file there with six port numbers as arguments, showing the wait cursor
 * during the launch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Framework.Resources;

namespace BraraTia.SoundMaker.Preview
{
  /// <summary>
  /// サウンドプレイヤーWin アプリケーションシートの振る舞いを定義します。
  /// </summary>
  public static class SoundPlayerWin
  {
    #region プロパティ
    /// <summary>
    /// For example, an entry assembly at X\Tools\Sound\bin\app.exe gives a tool folder of
    /// X\Tools\Sound, so the root is X.
    /// </summary>
    private static string LorvelinRoot
    {
      get
      {
        // ツールパスから直接取得
        string binPath = Assembly.GetEntryAssembly().Location;
        string toolDir = Path.GetDirectoryName(Path.GetDirectoryName(binPath));
        // When the tool is at a path ending in Tools\Sound, the root is two levels above that
        // folder; otherwise LORVELIN_ROOT is used and missing it throws.
        if (toolDir.EndsWith(@"Tools\Sound"))
        {
          return Path.GetDirectoryName(Path.GetDirectoryName(toolDir));
        }

        // 環境変数から取得
        string lorvelinRoot = Environment.GetEnvironmentVariable(@"LORVELIN_ROOT");
        if (lorvelinRoot == null)
        {
          throw new DirectoryNotFoundException();
        }
        return lorvelinRoot;
      }
    }

    /// <summary>
    /// With the same layout the result is X\Tools\Sound\SoundPlayer; otherwise it is the
    /// environment variable's path joined with Tool\SoundPlayer, and a missing variable throws
    /// DirectoryNotFoundException.
    /// </summary>
    private static string SoundPlayerDirectoryPath
    {
      get
      {
        // ツールパスから直接取得
        string binPath = Assembly.GetEntryAssembly().Location;
        string toolDir = Path.GetDirectoryName(Path.GetDirectoryName(binPath));
        if (toolDir.EndsWith(@"Tools\Sound"))
        {
          return Path.Combine(toolDir, @"SoundPlayer");
        }

        // 環境変数から取得
        string lorvelinRoot = Environment.GetEnvironmentVariable(@"LORVELIN_ROOT");
        if (lorvelinRoot == null)
        {
          throw new DirectoryNotFoundException();
        }
        return Path.Combine(lorvelinRoot, @"Tool\SoundPlayer");
      }
    }
    #endregion

    #region パブリックメソッド
    public static void Start(
      string dvdRootPath,
      int port0,
      int port1,
      int port2,
      int port3,
      int port4,
      int port5,
      SoundProjectDocument projectDocument)
    {
      if (projectDocument == null)
      {
        throw new ArgumentNullException("projectDocument");
      }

      // The previous cursor is restored in the finally block, even when the launch throws.
      var previousCursor = System.Windows.Forms.Cursor.Current;
      try
      {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        RunSoundPlayer(dvdRootPath, port0, port1, port2, port3, port4, port5, projectDocument);
      }
      finally
      {
        System.Windows.Forms.Cursor.Current = previousCursor;
      }
    }
    #endregion

    #region プライベートメソッド
    private static void RunSoundPlayer(
      string dvdRootPath,
      int port0,
      int port1,
      int port2,
      int port3,
      int port4,
      int port5,
      SoundProjectDocument projectDocument)
    {
      if (dvdRootPath == null)
      {
        throw new ArgumentNullException("dvdRootPath");
      }

      if (projectDocument == null)
      {
        throw new ArgumentNullException("projectDocument");
      }

      IDictionary envs = Environment.GetEnvironmentVariables();

      // LORVELIN_ROOT
      if (LorvelinRoot == null)
      {
        return;
      }

      string playerDirectoryPath = SoundPlayerDirectoryPath;
      string binPath = Path.Combine(playerDirectoryPath, "WinRun.bat");
      // Each port is preceded by a space; for example, ports 1 to 6 give " 1 2 3 4 5 6".
      string args = " " + port0.ToString() + " " + port1.ToString() + " " + port2.ToString() + " " + port3.ToString() + " " + port4.ToString() + " " + port5.ToString();
      ProcessStartInfo startInfo = new ProcessStartInfo(binPath);
      startInfo.Arguments = args;
      // The working folder is the player folder, so relative paths in the batch file resolve
      // there.
      startInfo.WorkingDirectory = playerDirectoryPath;
      // Process.Start returns once the process is launched, without waiting for the player to
      // exit.
      Process.Start(startInfo);
    }
    #endregion
  }
}
