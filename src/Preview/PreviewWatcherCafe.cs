/*
 * Base class for periodic preview polling. Reset creates or re-creates a thread-pool timer that
 * fires at once and then every Period milliseconds, but only when the subclass reports
 * IsSynchronized. Each tick is marshalled through BeginInvoke onto the thread of the preview
 * manager's invoke control, where OnTimer runs unless the watcher has been disposed.
 */
using System;
using System.Threading;

namespace BraraTia.SoundMaker.Preview
{
    public abstract class PreviewWatcherCafe :
        IDisposable
    {
        #region プロパティ

        private Timer _syncTimer;
        private bool _disposed;

        protected abstract int Period { get; }
        protected abstract bool IsSynchronized { get; }

        #endregion

        #region メソッド

        /// <summary>
        /// The old timer is disposed first, so each watcher has at most one timer running.
        /// </summary>
        public void Reset()
        {
            // 既存のタイマが有れば破棄する
            if (_syncTimer != null)
            {
                this._syncTimer.Dispose();
                this._syncTimer = null;
            }

            // 同期が必要でなければ処理しない
            if (!IsSynchronized) { return; }

            // タイマを再作成する
            this._syncTimer = new Timer(
                OnInternalTimer, null, 0, this.Period);
        }

        public virtual void Dispose()
        {
            _disposed = true;

            // 同期タイマ処理を破棄する
            if (this._syncTimer != null)
            {
                this._syncTimer.Dispose();
                this._syncTimer = null;
            }

            OnDispose();
        }

        protected virtual void OnDispose()
        {
            // 既定では何もしない
        }

        protected abstract void OnTimer(object state);

        /// <summary>
        /// Runs on a thread-pool thread; ticks are dropped while no invoke control is available.
        /// </summary>
        private void OnInternalTimer(object state)
        {
            // フォームのスレッドハンドルが現在使用不可能かどうかを確認
            if (PreviewManagerCafe.Instance.InvokeControl == null) { return; }

            // フォームを生成したスレッド上でタイマ処理を開始する
            PreviewManagerCafe.Instance.InvokeControl.BeginInvoke(
                new TimerCallback(OnTimerInternal), state);
        }

        private void OnTimerInternal(object state)
        {
            // Ticks that BeginInvoke queued before Dispose still arrive, so this flag keeps them
            // from reaching OnTimer.
            if (this._disposed) { return; }
            this.OnTimer(state);
        }

        protected PreviewWatcherCafe() { }

        #endregion
    }
}
