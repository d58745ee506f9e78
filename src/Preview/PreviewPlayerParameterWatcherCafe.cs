/*
 * Watchers for preview player parameters, for PC and viewer previews, each ticking at a fixed 100
 * ms. The PC watcher's tick is empty. The viewer watcher checks
 * SetPreviewPlayerParameterPacket.Received on each tick, and once it is set it calls
 * MCSSound.Instance.SetPreviewPlayerParameter. Which watcher is active follows the manager's
 * IsSynchronizedViewer flag: the viewer variant reports it directly and the PC variant reports its
 * negation.
 */
using System;
using BraraTia.SoundMaker.Preview.MCS.Viewer;

namespace BraraTia.SoundMaker.Preview {
    /// <summary>
    /// サウンドプレビュー再生パラメータ監視クラスの基底クラスです。
    /// </summary>
    public abstract class PreviewPlayerParameterWatcherCafe : PreviewWatcherCafe {
        /// <summary>
        /// デフォルトの同期間隔を取得します。
        /// </summary>
        private const int DefaultSyncPeriod = 100;

        /// <summary>
        /// PreviewPlayerManager です。
        /// </summary>
        protected PreviewPlayerManagerCafe _parent;

        /// <summary>
        /// PreviewPlayerParameterWatcher のインスタンスを初期化します。
        /// </summary>
        /// <param name="parent">PreviewPlayerManager 。</param>
        public PreviewPlayerParameterWatcherCafe(PreviewPlayerManagerCafe parent) {
            // A null manager is refused at construction because both IsSynchronized overrides read
            // _parent without checking it.
            if (parent == null) {
                throw new System.ArgumentNullException("parent");
            }

            _parent = parent;
        }

        //----------------------
        /**
         * 間隔(ミリ秒)を取得します。
         */
        protected override int Period {
            get {
                // The interval is a compile-time constant here and is not taken from the manager's
                // settings.
                return DefaultSyncPeriod;
            }
        }
    }

    /// <summary>
    /// サウンドプレビュー再生パラメータ同期クラス(PC用)です。
    /// </summary>
    public class PreviewPlayerParameterWatcherForPCCafe : PreviewPlayerParameterWatcherCafe {
        /// <summary>
        /// PreviewPlayerParameterWatcherForPC のインスタンスを初期化します。
        /// </summary>
        /// <param name="parent">PreviewPlayerManager 。</param>
        public PreviewPlayerParameterWatcherForPCCafe(PreviewPlayerManagerCafe parent) :
            base(parent) {
        }

        /// <summary>
        /// 同期／非同期を設定／取得します。
        /// </summary>
        protected override bool IsSynchronized {
            get {
                // True only while the manager is not synchronizing with a viewer, so this watcher
                // and the viewer one take turns.
                return !_parent.IsSynchronizedViewer;
            }
        }

        /// <summary>
        /// サウンドプレビュー再生パラメータ同期メソッドです。
        /// </summary>
        /// <param name="state">状態を保持しているオブジェクト。</param>
        protected override void OnTimer(System.Object state) {
        }
    }

    /// <summary>
    /// サウンドプレビュー再生パラメータ同期クラス(ビューア用)です。
    /// </summary>
    public class PreviewPlayerParameterWatcherForViewerCafe : PreviewPlayerParameterWatcherCafe {
        /// <summary>
        /// PreviewPlayerParameterWatcherForViewer のインスタンスを初期化します。
        /// </summary>
        /// <param name="parent">PreviewPlayerManager 。</param>
        public PreviewPlayerParameterWatcherForViewerCafe(PreviewPlayerManagerCafe parent) :
            base(parent) {
        }

        //----------------------
        /**
         * 使用している資源の開放
         */
        public override void Dispose() {
            // Dispose only forwards to the base class; this class owns no extra resources, such as
            // a static packet target, that would need releasing.
            base.Dispose();
        }

        /// <summary>
        /// 同期／非同期を設定／取得します。
        /// </summary>
        protected override bool IsSynchronized {
            get {
                // Mirrors the PC watcher's getter without the negation.
                return _parent.IsSynchronizedViewer;
            }
        }

        /// <summary>
        /// サウンドプレビュー再生パラメータ同期メソッドです。
        /// </summary>
        /// <param name="state">状態を保持しているオブジェクト。</param>
        protected override void OnTimer(System.Object state) {
            // Received is read statically on every tick. While it is false the tick returns at
            // once and sends nothing, so MCSSound is not contacted until the packet has arrived.
            if (SetPreviewPlayerParameterPacket.Received == false) {
                return;
            }

            // The singleton MCSSound instance is called once per tick for as long as Received
            // stays true.
            MCS.MCSSound.Instance.SetPreviewPlayerParameter();
        }
    }
}
