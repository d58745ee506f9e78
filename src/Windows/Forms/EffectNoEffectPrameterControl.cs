/*
 * Parameter control for the case with no effect: it shows only a label and has no value handlers.
 */
namespace BraraTia.SoundMaker.Windows.Forms
{
    public partial class EffectNoEffectPrameterControl : EffectParameterControl
    {
        #region public function

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EffectNoEffectPrameterControl()
        {
            this.InitializeComponent();
        }

        #endregion
    }
}
