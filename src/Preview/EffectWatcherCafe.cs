/*
 * Effect watchers for PC and viewer previews. Both report a fixed 100 ms period and keep the
 * preview manager, which decides which of the two is synchronized. The PC variant reports
 * synchronized when the manager's IsSynchronizedViewer is false, and the viewer variant when it is
 * true, so for any value exactly one of the pair claims synchronization. Neither timer callback
 * does any work.
 */
namespace BraraTia.SoundMaker.Preview {
    /// <summary>
    /// エフェクト監視クラスです。
    /// </summary>
    public abstract class EffectWatcherCafe : PreviewWatcherCafe {
        /// <summary>
        /// デフォルトの同期間隔を取得します。
        /// </summary>
        private const int DefaultSyncPeriod = 100;

        /// <summary>
        /// PreviewPlayerManager です。
        /// </summary>
        protected PreviewPlayerManagerCafe _parent;

        /// <summary>
        /// EffectWatcher のインスタンスを初期化します。
        /// </summary>
        /// <param name="parent">PreviewPlayerManager 。</param>
        public EffectWatcherCafe(PreviewPlayerManagerCafe parent) {
            // A null manager is rejected here because both IsSynchronized getters dereference
            // _parent without checking it.
            if (parent == null) {
                throw new System.ArgumentNullException("parent");
            }

            _parent = parent;
        }

        /// <summary>
        /// 間隔(ミリ秒)を取得します。
        /// </summary>
        protected override int Period {
            get {
                // The same 100 is returned for every instance; nothing in these classes changes
                // it.
                return DefaultSyncPeriod;
            }
        }
    }

    /// <summary>
    /// PC 用エフェクト監視クラスです。PC の再生にはエフェクトを送りません。
    /// </summary>
    public class EffectWatcherForPCCafe : EffectWatcherCafe {
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public EffectWatcherForPCCafe(PreviewPlayerManagerCafe parent) :
            base(parent) {
        }

        protected override bool IsSynchronized {
            get {
                // This is the negation of the viewer variant's getter, so the PC and viewer
                // watchers never report synchronized at the same time.
                return !_parent.IsSynchronizedViewer;
            }
        }

        protected override void OnTimer(object state) {
        }
    }

    /// <summary>
    /// ビューア用エフェクト監視クラスです。エフェクトは変更時にエフェクトパネルが送ります。
    /// </summary>
    public class EffectWatcherForViewerCafe : EffectWatcherCafe {
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public EffectWatcherForViewerCafe(PreviewPlayerManagerCafe parent) :
            base(parent) {
        }

        protected override bool IsSynchronized {
            get {
                return _parent.IsSynchronizedViewer;
            }
        }

        protected override void OnTimer(object state) {
        }
    }
}
