/*
 * Tracks a preview player's playback state as a requested state (_nextState) and an applied state
 * (_state), along with the sound being handled, and guards each with its own lock. Setting State
 * records the request. The request is applied at once when the manager has no invoke control;
 * otherwise OnUpdateState is queued on that control's thread through BeginInvoke. Reading State
 * applies a pending request first, when UpdateState allows it on the calling thread. StateChanged
 * is raised only when the applied state actually changes.
 */
using System;

using System.Windows.Forms;

using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// PreviewPlayerの状態とコールバック情報
    /// </summary>
    /// <remarks>
    /// <para>PreviewPlayerの再生状態を管理します</para>
    /// <para>状態変更イベントを通知します</para>
    /// </remarks>
    public class PreviewPlayerInformationCafe
    {
        /// <summary>
        /// 処理中音データ
        /// </summary>
        private PreviewSoundCafe _sound;

        /// <summary>
        /// 音データ同期用オブジェクト
        /// </summary>
        private object _soundLock = new object();

        /// <summary>
        /// 管理対象のPreviewPlayer
        /// </summary>
        private PreviewPlayerCafe _target;

        /// <summary>
        /// PreviewPlayerの状態
        /// </summary>
        private PreviewPlayerState _state;
        /// <summary>
        /// 指定された次状態
        /// </summary>
        private PreviewPlayerState _nextState;

        /// <summary>
        /// 状態同期用オブジェクト
        /// </summary>
        private object _stateLock = new object();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="target">管理対象のPreviewPlayerインスタンス</param>
        /// <param name="initStateType">初期状態</param>
        public PreviewPlayerInformationCafe(PreviewPlayerCafe target, PreviewPlayerState initStateType)
        {
            // Both fields start equal, so no change is pending and StateChanged stays silent until
            // a different state is requested.
            _target = target;
            _state = initStateType;
            _nextState = initStateType;
        }

        /// <summary>
        /// 再生クラスの取得
        /// </summary>
        public PreviewPlayerCafe PreviewPlayer
        {
            get { return _target; }
        }

        /// <summary>
        /// 再生する音データの取得と設定
        /// </summary>
        /// <value>再生する音構造体、未設定の場合はnull</value>
        /// <remarks>
        /// <para>再生する音データを取得します</para>
        /// <para>再生する音データがない場合はnullです</para>
        /// </remarks>
        public PreviewSoundCafe Sound
        {
            get
            {
                lock (_soundLock)
                {
                    return _sound;
                }
            }

            set
            {
                lock (_soundLock)
                {
                    _sound = value;
                }
            }
        }

        /// <summary>
        /// 実際の状態（実際に再生中であるかどうか）
        /// </summary>
        /// <value>状態</value>
        public PreviewPlayerState State
        {
            get
            {
                lock (_stateLock)
                {
                    // A pending request is applied during the read, but UpdateState does nothing
                    // off the invoke control's thread, so a reader on another thread still gets
                    // the old state until the queued update runs.
                    if (_state != _nextState)
                    {
                        UpdateState();
                    }

                    return _state;
                }
            }
            set
            {
                // The comparison is with the requested state, not the applied one, so requesting
                // the same state twice queues nothing more.
                if (value == _nextState) return;

                // Without an invoke control the update runs at once.
                if (PreviewManagerCafe.Instance.InvokeControl == null)
                {
                    _nextState = value;
                    OnUpdateState();
                }
                else
                {
                    _nextState = value;
                    // BeginInvoke returns at once and the change happens later on the control's
                    // thread, unless a read of State on that thread applies it first.
                    PreviewManagerCafe.Instance.InvokeControl.BeginInvoke(new UpdateStateHandler(OnUpdateState));
                }
            }
        }

        /// <summary>
        /// 状態変更イベント
        /// </summary>
        public event EventHandler StateChanged;

        /// <summary>
        /// 状態変更イベントの発生
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected virtual void OnStateChanged(EventArgs e)
        {
            if (StateChanged != null) StateChanged(this, e);
        }

        private void OnUpdateState()
        {
            lock (_stateLock)
            {
                // Queued updates that find the request already applied return here, so
                // StateChanged fires once per actual change.
                if (_nextState == _state) return;

                _state = _nextState;
                // The event is raised while _stateLock is held; a handler that reads State on the
                // same thread re-enters the lock without blocking.
                OnStateChanged(new EventArgs());
            }
        }

        /// <summary>
        /// 再生状態を更新する
        /// </summary>
        public void UpdateState()
        {
            // Off the invoke control's thread this returns without applying anything and leaves
            // the work to the update the setter queued.
            if (PreviewManagerCafe.Instance.InvokeControl != null &&
                PreviewManagerCafe.Instance.InvokeControl.InvokeRequired) return;

            OnUpdateState();
        }

        private delegate void UpdateStateHandler();
    }
}
