/*
 * Nested helper types for the preview player parameter panel. One enum chooses seconds or
 * milliseconds for a start offset. A list item pairs a display label with a BiquadType, and a
 * keyed collection looks those items up by their BiquadType. TrackEditor gives one track's volume,
 * mute, solo and couple settings as plain properties that read and write the bound controls
 * directly.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

using BraraTia.SoundMaker.Windows.Forms;
using BraraTia.SoundFoundation.Windows.Forms;

using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework;

using BraraTia.SoundMaker.Framework.Resources;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Gadgets;

using MessageResource = BraraTia.SoundMaker.Resources.MessageResource;


namespace BraraTia.SoundMaker.Windows.Forms
{
  public partial class PreviewPlayerParameterPanel : DockingPage, IToolWindowPage
  {
    private enum StartOffsetTimeUnit
    {
      Sec = 0,
      MSec
    }

    private class BiquadTypeItem
    {
      private BiquadType _value;
      private string _text = string.Empty;

      public BiquadTypeItem(string text, BiquadType value)
      {
        _text = text;
        _value = value;
      }

      public BiquadType Value
      {
        get { return _value; }
      }

      /// <summary>
      /// List and combo controls show an item through ToString, so this label is what the user
      /// sees. A null label is shown as an empty string.
      /// </summary>
      public override string ToString()
      {
        if (_text == null)
        {
          return String.Empty;
        }

        return _text;
      }
    }

    /// <summary>
    /// Items are keyed by their BiquadType. Adding a second item with the same type throws an
    /// ArgumentException, because KeyedCollection rejects duplicate keys.
    /// </summary>
    private class BiquadTypeItemCollection : KeyedCollection<BiquadType, BiquadTypeItem>
    {
      protected override BiquadType GetKeyForItem(BiquadTypeItem item)
      {
        return item.Value;
      }
    }

    /// <summary>
    /// Holds no values of its own. Each property goes straight to the wrapped control, so a read
    /// always reflects what the user last entered.
    /// </summary>
    private class TrackEditor
    {
      public TrackEditor(
          NumericEdit numericEdit,
          CheckBox muteCheckBox,
          CheckBox soloCheckBox,
          CheckBox coupleCheckBox
          )
      {
        this.numericEdit = numericEdit;
        this.muteCheckBox = muteCheckBox;
        this.soloCheckBox = soloCheckBox;
        this.coupleCheckBox = coupleCheckBox;
      }

      private NumericEdit numericEdit;
      private CheckBox muteCheckBox;
      private CheckBox soloCheckBox;
      private CheckBox coupleCheckBox;

      public float Volume
      {
        // The control holds a decimal, so the getter narrows it to float and may lose precision
        // beyond float range or digits.
        get { return (float)numericEdit.Value; }
        // Convert.ToDecimal throws an OverflowException for NaN, infinity or a float outside the
        // decimal range.
        set { numericEdit.Value = Convert.ToDecimal(value); }
      }

      public bool Mute
      {
        get { return muteCheckBox.Checked; }
        set { muteCheckBox.Checked = value; }
      }

      public bool Solo
      {
        get { return soloCheckBox.Checked; }
        set { soloCheckBox.Checked = value; }
      }

      public bool Couple
      {
        get { return coupleCheckBox.Checked; }
        set { coupleCheckBox.Checked = value; }
      }

      /// <summary>
      /// Enables or disables only the mute box; the solo and couple boxes are left as they are.
      /// </summary>
      public bool MuteEnabled
      {
        get { return muteCheckBox.Enabled; }
        set { muteCheckBox.Enabled = value; }
      }

    }
  }
}
