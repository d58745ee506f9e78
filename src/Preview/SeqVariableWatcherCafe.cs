/*
 * Sequence-variable watchers for PC and viewer previews. Their tick period is the manager setting
 * VariablesSyncType converted to an int. The PC variant refreshes whichever global, local or track
 * variables the settings target, locally on each tick. The viewer variant installs its collection
 * as the static GetSeqVariablesPacket.Target. Once Received is set, each tick it resets that
 * collection to the current target and asks MCSSound for those variables. Dispose releases the
 * target only while it still points at this instance's collection.
 */
using BraraTia.SoundMaker.Preview.MCS.Viewer;

namespace BraraTia.SoundMaker.Preview {
    /// <summary>
    /// シーケンス変数監視クラスの基底クラスです。
    /// </summary>
    public abstract class SeqVariableWatcherCafe : PreviewWatcherCafe {
        /// <summary>
        /// PreviewPlayerManager です。
        /// </summary>
        protected PreviewPlayerManagerCafe _parent;

        /// <summary>
        /// SeqVariableWatcher のインスタンスを初期化します。
        /// </summary>
        /// <param name="parent">PreviewPlayerManager 。</param>
        public SeqVariableWatcherCafe(PreviewPlayerManagerCafe parent) {
            // _parent is required because Period and both IsSynchronized overrides read it.
            if (parent == null) {
                throw new System.ArgumentNullException("parent");
            }

            _parent = parent;
        }

        /// <summary>
        /// 間隔(ミリ秒)を設定／取得します。
        /// </summary>
        protected override int Period {
            get {
                // The enum value is used directly as the interval in milliseconds and is re-read
                // on each query, so it follows changes to the settings.
                return (int)_parent.Settings.VariablesSyncType;
            }
        }
    }

    /// <summary>
    /// シーケンス変数監視クラス(PC用)です。
    /// </summary>
    public class SeqVariableWatcherForPCCafe : SeqVariableWatcherCafe {
        /// <summary>
        /// SeqVariableWatcherForPC のインスタンスを初期化します。
        /// </summary>
        /// <param name="parent">PreviewPlayerManager 。</param>
        public SeqVariableWatcherForPCCafe(PreviewPlayerManagerCafe parent) :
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
        /// シーケンス変数監視メソッドです。
        /// </summary>
        /// <param name="state">状態を保持しているオブジェクト。</param>
        protected override void OnTimer(System.Object state) {
            // With no target selected, the tick does nothing.
            if (_parent.Settings.SyncTargetVariables == null) {
                return;
            }

            // Types other than Global, Local and Track fall through without any update.
            switch (_parent.Settings.SyncTargetVariables.ID.Type) {
                case SeqVariableType.Global: {
                    _parent.UpdateGlobalVariables();
                    break;
                }
                case SeqVariableType.Local: {
                    // The player index comes from the target ID; an index outside PreviewPlayers
                    // throws on the timer.
                    PreviewPlayerCafe player = _parent.PreviewPlayers[(int)_parent.Settings.SyncTargetVariables.ID.PreviewPlayerIndex];
                    player.UpdateLocalVariables();
                    break;
                }
                case SeqVariableType.Track: {
                    PreviewPlayerCafe player = _parent.PreviewPlayers[(int)_parent.Settings.SyncTargetVariables.ID.PreviewPlayerIndex];
                    // Only the one track named in the target ID is refreshed.
                    player.UpdateTrackVariables(_parent.Settings.SyncTargetVariables.ID.TrackNo);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// シーケンス変数監視クラス(ビューア用)です。
    /// </summary>
    public class SeqVariableWatcherForViewerCafe : SeqVariableWatcherCafe {
        /// <summary>
        /// 反映対象の変数のコレクション
        /// </summary>
        private SeqVariableContainerCollectionCafe _target = new SeqVariableContainerCollectionCafe();

        /// <summary>
        /// SeqVariableWatcherForViewer のインスタンスを初期化します。
        /// </summary>
        /// <param name="parent">PreviewPlayerManager 。</param>
        public SeqVariableWatcherForViewerCafe(PreviewPlayerManagerCafe parent) :
            base(parent) {

            // The target slot is static, so the viewer watcher constructed most recently replaces
            // an earlier one's collection.
            GetSeqVariablesPacket.Target = _target;
        }

        public override void Dispose() {
            base.Dispose();

            // Dispose leaves Target alone if another watcher has replaced it since this one was
            // constructed.
            if (GetSeqVariablesPacket.Target != _target) {
                return;
            }

            GetSeqVariablesPacket.Target = null;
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
        /// シーケンス変数監視メソッドです。
        /// </summary>
        /// <param name="state">状態を保持しているオブジェクト。</param>
        protected override void OnTimer(System.Object state) {
            // Until the packet has been received, ticks leave _target and MCS untouched.
            if (GetSeqVariablesPacket.Received == false) {
                return;
            }

            // The collection is cleared before the null check, so if no target is selected it
            // stays empty.
            _target.Clear();

            if (_parent.Settings.SyncTargetVariables == null) {
                return;
            }

            // At most one container is kept, and the request sent below is for that same target.
            _target.Add(_parent.Settings.SyncTargetVariables);
            MCS.MCSSound.Instance.GetSeqVariables(_parent.Settings.SyncTargetVariables);

        }
    }
}
