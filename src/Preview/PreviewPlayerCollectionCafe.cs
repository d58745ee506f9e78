using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// プレビュー機能の再生担当のインスタンス群
    /// </summary>
    /// <remarks>
    /// <para>プレビュー機能の再生担当管理クラスです</para>
    /// </remarks>
    public class PreviewPlayerCollectionCafe : Collection<PreviewPlayerCafe>
    {
    }
}
