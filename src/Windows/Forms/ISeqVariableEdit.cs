/*
 * Declares what an editor of sequence variables provides: a type name, a target name, the
 * container set it edits, and a step that applies the variables. It also declares the two delegate
 * shapes for sequence variable events and value changes. The using list is wider than these
 * declarations need.
 */
using System.Windows.Forms;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Framework.Preview;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Framework.Preview.Player;
using BraraTia.SoundMaker.Framework.Resources;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundFoundation.Exceptions;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundFoundation.Core.Drawing;
using BraraTia.SoundFoundation.Resources;
using BraraTia.SoundFoundation.Windows.Forms.Helpers;
using BraraTia.SoundFoundation.Properties;
using BraraTia.SoundFoundation.Windows.Forms.Properties;

namespace BraraTia.SoundMaker.Windows.Forms
{
    /// <summary>
    /// シーケンス変数エディット Interface です。
    /// </summary>
    public interface ISeqVariableEdit
    {
        /// <summary>
        /// Text naming the kind of variables being edited; what it holds is left to each
        /// implementer.
        /// </summary>
        string TypeName { get; }
        string TargetName { get; }
        /// <summary>
        /// The set under edit; PreviewPlayerCafe's LocalVariables is this type, and there the Edit
        /// half holds values to write while Current receives values read back from a playing
        /// sequence.
        /// </summary>
        SeqVariableContainerSetCafe VariablesSet { get; }

        /// <summary>
        /// 変数の設定を行います。
        /// </summary>
        void ApplyVariables();
    }

    /// <summary>
    /// イベントハンドラを定義するデリゲートです。
    /// </summary>
    /// <param name="sender"><see cref="SeqVariableControlContainer"/></param>
    /// <param name="e"><see cref="SeqVariableEventArgs"/></param>
    public delegate void SeqVariableEventHandler(object sender, SeqVariableEventArgs e);

    /// <summary>
    /// 値が変更した時のイベントハンドラです。
    /// </summary>
    /// <param name="sender"><see cref="SeqVariableControlContainer"/></param>
    /// <param name="e"><see cref="SeqVariableValueChangedEventArgs"/></param>
    public delegate void SeqVariableValueChangedEventHandler(object sender, SeqVariableValueChangedEventArgs e);
}
