/*
 * Opens, in a text editor, the text sequence file named in a wave sound's Comment7 field. The
 * command is shown only when a project service is present and exactly one wave sound is targeted.
 * Executing it turns the comment into a path next to the sound's file. The file then opens in
 * Notepad, in the shell's default program, or in the configured editor. Only the configured editor
 * receives arguments, with the line that defines the sound's name filled in.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BraraTia.SoundFoundation.CommandHandlers;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundFoundation.Core;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Framework.Commands;
using BraraTia.SoundMaker.Framework.Resources;
using BraraTia.SoundMaker.Framework.Windows.Forms;

namespace BraraTia.SoundMaker.Windows.Forms.CommandHandlers
{
  public class OpenTextSequenceForWaveHandler : CommandHandler
  {
    public OpenTextSequenceForWaveHandler(IQueryCommandParameter queryParameter)
      : base(queryParameter)
    {
    }

    #region オーバーライドメソッド
    public override string TargetCommandID
    {
      get
      {
        return PreviewCommands.OpenTextSequenceForWave.ID;
      }
    }

    protected override CommandStatus QueryStatusInternal(Command command, IQueryCommandParameter parameters)
    {
      // ハンドラ
      if (GetTargetProjectService(parameters) == null)
      {
        return CommandStatus.Hidden;
      }

      // サウンド
      Sound[] targets = GetTargetSounds(parameters);
      if (targets.Length != 1)
      {
        return CommandStatus.Hidden;
      }
      // The length check above leaves one sound, so this hides the command unless that sound is a
      // WaveSound.
      if (targets.Any(target => !(target is WaveSound)))
      {
        return CommandStatus.Hidden;
      }

      return CommandStatus.Enabled;
    }

    protected override bool ExecuteInternal(Command command, IQueryCommandParameter parameters)
    {
      // サウンド
      Sound[] targets = GetTargetSounds(parameters);
      if (targets.Length != 1)
      {
        return false;
      }
      WaveSound sound = targets[0] as WaveSound;
      if (sound == null)
      {
        return false;
      }

      // テキストファイルを開く
      OpenTextSequenceFile(GetTextSequenceFilePathForWave(sound), sound.Name);
      return true;
    }

    private void OpenTextSequenceFile(string filePath, string startPosition)
    {
      // A null path, from an empty, commented-out or unmatched Comment7, opens nothing.
      if (string.IsNullOrEmpty(filePath))
      {
        return;
      }

      if (!FormsApplication.Instance.AppConfiguration.Options.Application.General.EditorUseEditor)
      {
        // When the external editor option is off, Notepad opens the file without any line
        // position.
        Process.Start("notepad.exe", filePath);
        return;
      }

      // 外部エディタの設定取得と存在確認
      string editorPath = FormsApplication.Instance.AppConfiguration.Options.Application.General.EditorCommand;
      if (string.IsNullOrEmpty(editorPath))
      {
        // An empty editor command opens the file with the program the shell associates with it.
        Process.Start(filePath);
        return;
      }
      if (!File.Exists(editorPath))
      {
        // A configured editor that does not exist produces a message box and no launch.
        ApplicationBase.Instance.UIService.ShowMessageBox(
          MessageResource.Message_EditorNotFound,
          MessageResource.Message_UnknownError);
        return;
      }

      // 起動パラメータ設定
      uint lineNum = GetLineNumberFromFile(filePath, startPosition);
      string args = GetArgs(filePath, lineNum);

      Process.Start(editorPath, args);
    }

    private uint GetLineNumberFromFile(string filePath, string label)
    {
      // Lines are counted from 1. A missing file, no matching line or any read error all give 1.
      uint lineNum = 1;

      try
      {
        // 行番号検索
        if (File.Exists(filePath))
        {
          using (System.IO.StreamReader reader = new System.IO.StreamReader(filePath))
          {
            // Matches a line made of optional "name:" prefixes followed by the label and a colon;
            // for label WAVE_A, the line "  MAIN: WAVE_A:" matches.
            Regex readRegex = new Regex("^(\\s*[a-zA-Z_][a-zA-Z0-9_]*\\s*:)*\\s*" + label + "\\s*:");

            // ファイルの末尾まで繰り返す
            while (!reader.EndOfStream)
            {
              string line = reader.ReadLine();
              if (readRegex.IsMatch(line))
              {
                return lineNum;
              }

              ++lineNum;
            }
          }
        }
      }
      catch
      {
      }
      return 1;
    }

    private string GetArgs(string filePath, uint lineNum)
    {
      // コマンド引数
      string commandArgs = FormsApplication.Instance.AppConfiguration.Options.Application.General.EditorArguments;
      // With no argument template the editor is started with no arguments at all, so neither file
      // nor line is passed.
      if (commandArgs == null || commandArgs == string.Empty)
      {
        return string.Empty;
      }

      // パラメーターの置き換え
      commandArgs = commandArgs.Replace("$(file)", filePath);
      commandArgs = commandArgs.Replace("$(line)", lineNum.ToString());

      return commandArgs;
    }

    protected SoundProjectService GetTargetProjectService(IQueryCommandParameter parameters)
    {
      if (parameters == null)
      {
        throw new ArgumentNullException("parameters");
      }

      return parameters.GetParameter("TargetComponentService") as SoundProjectService;
    }

    protected Sound[] GetTargetSounds(IQueryCommandParameter parameters)
    {
      if (parameters == null)
      {
        throw new ArgumentNullException("parameters");
      }

      // Only Sound components from the TargetComponents parameter are kept, and any other
      // components are dropped.
      return (parameters.GetParameter("TargetComponents") as IEnumerable<Component>)
          .Where(component => component is Sound)
          .Select(component => component as Sound)
          .ToArray();
    }

    private string GetTextSequenceFilePathForWave(WaveSound sound)
    {
      // Comment7 has the form "path | digit | number | ...". Only the first field is used,
      // relative to the sound file's folder. For example, "seq/a.txt | 0 | 12" gives the folder
      // plus "seq/a.txt".
      string path = sound.Comment7.Trim(' ');
      if (string.IsNullOrEmpty(path))
      {
        return null;
      }

      // 頭にコメントをつけて一時的にセットオフしているものを考慮
      if (path.StartsWith("//"))
      {
        return null;
      }

      // The field must be text, a bar, one digit, a bar and a number; up to two more bar-separated
      // fields may follow and are ignored.
      Match match = Regex.Match(path, @"([^\|]+) *\| *(\d) *\| *(\d+)( *\| *([^\|]+))?( *\| *([^\|]+))?");
      if (!match.Success || match.Groups.Count < 4)
      {
        return null;
      }
      try
      {
        // An exception while combining paths is swallowed, and the method returns null, so nothing
        // opens.
        return Path.Combine(Path.GetDirectoryName(sound.FilePath), match.Groups[1].Value.Trim(' '));
      }
      catch
      {
      }
      return null;
    }
    #endregion
  }
}
