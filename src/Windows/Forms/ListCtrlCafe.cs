/*
 * A list control that adds three more column styles on top of those in CommonListCtrl: remote
 * filter, aux C send and interpolation type. It also narrows the wave encoding editor for certain
 * stream sounds. AddListColumnStyle is public and static, so any other CommonListCtrl can receive
 * the same columns. The constructor applies it to itself.
 */
using System;
using BraraTia.SoundFoundation.Analyzation;
using BraraTia.SoundFoundation.Analyzation.Collections;
using BraraTia.SoundFoundation.Controllers;
using BraraTia.SoundFoundation.Core;
using BraraTia.SoundFoundation.Core.Parameters;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundFoundation.Projects.Collections;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Framework.Projects;
using BraraTia.SoundMaker.Framework.Windows.Forms;

namespace BraraTia.SoundMaker.Windows.Forms
{
    public class ListCtrlCafe : CommonListCtrl
    {
        public ListCtrlCafe() :
            base()
        {
            AddListColumnStyle(this);
        }

        public static void AddListColumnStyle(CommonListCtrl listCtrl)
        {
            // Remote Filter
            ListColumnStyle remoteFilterStyle =
                new ListColumnStyle("RemoteFilter", "Integer", typeof(int));
            // This column and the aux C send column are plain integer columns, keyed by the
            // parameter path given as their name.
            listCtrl.ColumnStyles.Add(remoteFilterStyle);

            // Sends/AUX C Send
            ListColumnStyle auxCSendStyle =
                new ListColumnStyle("Sends/AuxCSend", "Integer", typeof(int));
            listCtrl.ColumnStyles.Add(auxCSendStyle);

            // Interpolatin Type
            DropDownListInplaceEditor.Argument interpolationTypeViewerArgs =
                new DropDownListInplaceEditor.Argument(_InterpolationTypeValues);

            // Interpolation type is edited through a drop-down list limited to the two values in
            // _InterpolationTypeValues.
            ListColumnStyle interpolationTypeStyle = new ListColumnStyle(
                "InterpolationType",
                "DropDownList",
                typeof(string),
                new ListSubItemArgument(null, interpolationTypeViewerArgs));
            listCtrl.ColumnStyles.Add(interpolationTypeStyle);
        }

        /// <summary>
        /// Called per cell to choose the in-place editor arguments. Only the WaveEncoding column is
        /// changed, and only when AAC is enabled in the app configuration and the row's target is a
        /// StreamSound.
        /// </summary>
        protected override IInplaceEditorArgument ReplaceArgument(ListColumnStyle style,
                                                                  IInplaceEditorArgument origArgs,
                                                                  ComponentListItem item)
        {
            if (style.Name == "WaveEncoding" &&
                AppConfiguration.EnabledAAC &&
                item.Target is StreamSound)
            {
                StreamSound sound = item.Target as StreamSound;
                // A multi-channel AAC stream sound is offered AAC as its only choice, so the
                // drop-down cannot switch it to another encoding.
                if (StreamSoundEx.IsMultiChannelAAC(sound))
                {
                    IParameterValue[] multiChannelAACEncodings = new WaveEncodingParameterValue[]
                    {
                        new WaveEncodingParameterValue(WaveEncoding.AAC)
                    };
                    return new DropDownListInplaceEditor.Argument(multiChannelAACEncodings);
                }
            }

            // Every other column, item or configuration falls back to the base class arguments.
            return base.ReplaceArgument(style, origArgs, item);
        }

        /// <summary>
        /// This field is static, so it is initialized before the constructor's call to
        /// AddListColumnStyle reads it. Every list instance shares the same value array.
        /// </summary>
        private static IParameterValue[] _InterpolationTypeValues =
            new InterpolationTypeParameterValue[]
        {
            new InterpolationTypeParameterValue(InterpolationType.Shaped),
            new InterpolationTypeParameterValue(InterpolationType.Parametric)
        };
    }
}
