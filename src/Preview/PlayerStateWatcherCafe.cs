/*
 * Playback-state watchers for PC and viewer previews, each polling at a fixed 100 ms. Callers
 * register preview information objects with Attach and remove them with Detach. On each tick the
 * PC variant copies every registered sound's live State into its information object. The viewer
 * variant does not poll. Its constructor installs its collection as the static
 * GetSoundInformationPacket.Target, so incoming packets can reach it, and Dispose removes it again
 * if it is still installed. Both variants pick their synchronized side from the manager's
 * IsSynchronizedViewer flag, with opposite results.
 */
namespace BraraTia.SoundMaker.Preview {
    /// <summary>
    /// サウンドプレビュー再生状態監視クラスの基底クラスです。
    /// </summary>
    public abstract class PlayerStateWatcherCafe : PreviewWatcherCafe {
        /// <summary>
        /// デフォルトの同期間隔を取得します。
        /// </summary>
        private const int DefaultSyncPeriod = 100;

        /// <summary>
        /// PreviewPlayerManager です。
        /// </summary>
        protected PreviewPlayerManagerCafe _parent;

        /// <summary>
        /// 情報コレクションです。
        /// </summary>
        protected PreviewPlayerInformationCollectionCafe _informations = new PreviewPlayerInformationCollectionCafe();

        /// <summary>
        /// PlayerStateWatcher のインスタンスを初期化します。
        /// </summary>
        /// <param name="parent">PreviewPlayerManager 。</param>
        public PlayerStateWatcherCafe(PreviewPlayerManagerCafe parent) {
            // _parent must be set because IsSynchronized reads it on every query.
            if (parent == null) {
                throw new System.ArgumentNullException("parent");
            }

            _parent = parent;
        }

        //----------------------
        /*
         * バンク情報の設定
         */
        public void Attach(PreviewPlayerInformationCafe item) {
            // Attach is idempotent. Attaching the same item twice stores it once, so a single
            // Detach removes it.
            if (_informations.Contains(item)) {
                return;
            }

            _informations.Add(item);
        }

        //----------------------
        /*
         * バンク情報の解除
         */
        public void Detach(PreviewPlayerInformationCafe item) {
            // Detaching an item that was never attached, or was already removed, does nothing.
            if (_informations.Contains(item) == false) {
                return;
            }

            _informations.Remove(item);
        }

        /// <summary>
        /// 間隔(ミリ秒)を設定／取得します。
        /// </summary>
        protected override int Period {
            get {
                return DefaultSyncPeriod;
            }
        }
    }

    /// <summary>
    /// サウンドプレビュー再生状態監視クラス(PC用)です。
    /// </summary>
    public class PlayerStateWatcherForPCCafe : PlayerStateWatcherCafe {
        /// <summary>
        /// PlayerStateWatcherForPC のインスタンスを初期化します。
        /// </summary>
        /// <param name="parent">PreviewPlayerManager 。</param>
        public PlayerStateWatcherForPCCafe(PreviewPlayerManagerCafe parent) : 
            base(parent) {
        }

        /// <summary>
        /// 同期／非同期を設定／取得します。
        /// </summary>
        protected override bool IsSynchronized {
            get {
                return !_parent.IsSynchronizedViewer;
            }
        }

        /// <summary>
        /// サウンドプレビュー再生状態監視メソッドです。
        /// </summary>
        /// <param name="state">状態を保持しているオブジェクト。</param>
        protected override void OnTimer(object state) {
            // Only items currently attached are refreshed; detached ones keep whatever State they
            // last had.
            foreach (PreviewPlayerInformationCafe info in _informations) {
                // An item with no Sound is skipped, and its State stays unchanged instead of being
                // reset.
                if (info.Sound != null) {
                    info.State = info.Sound.State;
                }
            }
        }
    }

    /// <summary>
    /// サウンドプレビュー再生状態監視クラス(ビューア用)です。
    /// </summary>
    public class PlayerStateWatcherForViewerCafe : PlayerStateWatcherCafe {
        /// <summary>
        /// PlayerStateWatcherForViewer のインスタンスを初期化します。
        /// </summary>
        /// <param name="parent">PreviewPlayerManager 。</param>
        public PlayerStateWatcherForViewerCafe(PreviewPlayerManagerCafe parent) : 
            base(parent) {

            // Target is a static slot shared by all instances, so the viewer watcher constructed
            // most recently replaces any earlier one's collection.
            MCS.Viewer.GetSoundInformationPacket.Target = _informations;
        }

        //----------------------
        /*
         * 使用している資源の開放
         */
        public override void Dispose() {
            // The base class is disposed first; the shared packet target is released only after
            // that.
            base.Dispose();

            // A newer watcher may have taken the static Target since this one was built. Target is
            // cleared only while it still points at this instance's collection, so disposing an
            // older watcher does not detach a newer one.
            if (MCS.Viewer.GetSoundInformationPacket.Target != _informations) {
                return;
            }

            MCS.Viewer.GetSoundInformationPacket.Target = null;
        }

        /// <summary>
        /// 同期／非同期を設定／取得します。
        /// </summary>
        protected override bool IsSynchronized {
            get {
                return _parent.IsSynchronizedViewer;
            }
        }

        /// <summary>
        /// サウンドプレビュー再生状態監視メソッドです。
        /// </summary>
        /// <param name="state">状態を保持しているオブジェクト。</param>
        protected override void OnTimer(object state) {
            // ビューア側では、MCSからの SoundHandleInfoデータにより、
            // 状態を適する

        }
    }
}
