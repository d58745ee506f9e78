/*
 * Manages the preview players of one project and switches them between PC-side and viewer-side
 * playback. Initialize builds a fixed number of players and a settings object, and hooks the
 * connection events of the shared MCSSound instance. The viewer and Sre connection flags decide
 * the player type in UpdatePlayer. The manager also tracks each player's current sound so that a
 * Volume change on it, or on one of its stream tracks, is forwarded to PreviewPlayerOperator. When
 * the viewer is synchronized, labels, parameters and sequence variables go through MCSSound;
 * otherwise global variables are written locally through PreviewSequenceSoundCafe. Initialize must
 * run before Settings, IsDirty or Uninitialize are used.
 */
using System;
using System.Linq;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Preview.MCS;
using BraraTia.SoundFoundation.Core.Parameters;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundMaker.Preview
{
  /// <summary>
  /// プレビュー再生機能の LORVELIN Cafe 版を管理するクラスです。
  /// </summary>
  public class PreviewPlayerManagerCafe
  {
    /// <summary>
    /// プレビュープレイヤーの最大数を表します。
    /// <para>内部で設定可能なプレイヤー数の上限となります。</para>
    /// </summary>
    public const uint MaxPlayerCount = 32;

    /// <summary>
    /// プレビュープレイヤーの初期作成数を表します。
    /// </summary>
    public const uint DefaultPlayerCount = 4;

    /// <summary>
    /// プレビュープレイヤー内で、シーケンスバリアブル数を表します。
    /// </summary>
    public const uint SeqVariableCount = 16;

    /// <summary>
    /// プレビュープレイヤーのシーケンストラック数を表します。
    /// </summary>
    public const uint TrackCount = 16;

    #region フィールド
    /// <summary>
    /// Players are created in order by Initialize, each given its position as its constructor
    /// index, and the selection must always be one of them.
    /// </summary>
    private PreviewPlayerCollectionCafe _previewPlayers = new PreviewPlayerCollectionCafe();
    private GlobalVariableContainerSetCafe _globalVariableSet = new GlobalVariableContainerSetCafe();
    /// <summary>
    /// Recomputed from CommManager each time the viewer connection changes; together with the Sre
    /// flag below it picks the player type in UpdatePlayer.
    /// </summary>
    private bool _synchronizedViewer = false;
    /// <summary>
    /// Set from the Sre connection events only; either this or the viewer flag being true selects
    /// the viewer player type.
    /// </summary>
    private bool _synchronizedSndCtrl = false;
    private PreviewPlayerCafe _selectedPreviewPlayer = null;
    /// <summary>
    /// Null until Initialize and again after Uninitialize; IsDirty, Settings users and UpdatePlayer
    /// read through it, so Initialize must have run first.
    /// </summary>
    private PreviewPlayerSettingsCafe _settings = null;
    #endregion

    #region イベント
    /// <summary>
    /// ビューアとの接続が変更されたときに発生します。
    /// </summary>
    public event EventHandler ViewerSynchronousChanged;
    /// <summary>
    /// プレビュープレイヤーの選択状態が変更されたときに発生します。
    /// </summary>
    public event EventHandler PreviewPlayerSelectChanged;
    /// <summary>
    /// 選択されたプレビュープレイヤーの状態が変更されたときに発生します。
    /// </summary>
    public event PreviewPlayerEventHandler SelectedPreviewPlayerStateChanged;
    #endregion

    #region プロパティ
    /// <summary>
    /// フィールドのサウンドラベルが変更されたかどうかを表す値を設定または取得します。
    /// </summary>
    /// <value>サウンドラベルが<c>true</c>の場合は変更されたことを、<c>false</c>の場合は変更されていないことを表します。</value>
    public bool IsDirty
    {
      get
      {
        // Reads straight through to the settings object, so this throws if Initialize has not
        // created it.
        return _settings.IsDirty;
      }
      set
      {
        _settings.IsDirty = value;
      }
    }

    /// <summary>
    /// プレビューで使用する設定を取得します。
    /// </summary>
    /// <value>プレビューで使用される設定を表します。</value>
    public PreviewPlayerSettingsCafe Settings
    {
      get
      {
        return _settings;
      }
    }

    /// <summary>
    /// <see cref="PreviewPlayerCafe"/> クラスのインスタンスのコレクションを取得します。
    /// </summary>
    /// <value>現在選択されているプロジェクトの全プレビュープレイヤーを表わす<see cref="PreviewPlayerCollectionCafe"/>クラスの値</value>
    public PreviewPlayerCollectionCafe PreviewPlayers
    {
      get
      {
        return _previewPlayers;
      }
    }

    /// <summary>
    /// 選択されている<see cref="PreviewPlayerCafe"/>クラスのインスタンスを取得または変更します。
    /// </summary>
    /// <value>新しく選択する<see cref="PreviewPlayerCafe"/>クラスのインスタンスを返します。</value>
    public PreviewPlayerCafe SelectedPreviewPlayer
    {
      get
      {
        return _selectedPreviewPlayer;
      }
      set
      {
        // Setting the current player again does nothing, so no select-changed event is raised for
        // a repeated choice.
        if (value == _selectedPreviewPlayer)
        {
          return;
        }

        // A player not held by this manager is ignored silently, which keeps the selection always
        // one of the created players.
        if (_previewPlayers.Contains(value) == false)
        {
          return;
        }

        _selectedPreviewPlayer = value;
        // The event is raised only after the field changes, so handlers read the new selection.
        OnPreviewPlayerSelectChangedEvent(new EventArgs());
      }
    }

    /// <summary>
    /// 現在設定されている<see cref="PreviewPlayerType"/>列挙型の値を取得します。
    /// </summary>
    public PreviewPlayerType PreviewPlayerType
    {
      get
      {
        // The type is read from player 0 only, every player being assumed to share one type;
        // with no player it is Unknown.
        return _previewPlayers.Count > 0 ? _previewPlayers[0].Type : PreviewPlayerType.Unknown;
      }
    }

    /// <summary>
    /// 選択されている <see cref="PreviewPlayerCafe"/> クラスのインスタンスのインデックスを取得または設定します。
    /// </summary>
    /// <value>選択されているプレビュープレイヤーのインデックスを表します。</value>
    public uint SelectedPreviewPlayerIndex
    {
      get
      {
        if (_selectedPreviewPlayer == null)
        {
          // UInt32.MaxValue stands for no selection here, which is why the setter below refuses
          // it.
          return UInt32.MaxValue;
        }
        return _selectedPreviewPlayer.Index;
      }
      set
      {
        if (value == UInt32.MaxValue)
        {
          throw new ArgumentOutOfRangeException();
        }

        // Valid indexes run from zero to Count minus one; with the default 4 players, 3 is
        // accepted and 4 throws.
        if (value >= _previewPlayers.Count)
        {
          throw new ArgumentOutOfRangeException();
        }

        // Going through the SelectedPreviewPlayer setter keeps the same-value check and raises the
        // select-changed event.
        SelectedPreviewPlayer = _previewPlayers[(int)value];
      }
    }

    public GlobalVariableContainerSetCafe GlobalVariables
    {
      get
      {
        return _globalVariableSet;
      }
    }

    public bool IsSynchronizedViewer
    {
      get
      {
        return _synchronizedViewer;
      }
    }
    #endregion

    #region プロテクテッドプロパティ
    private SeqVariableContainerCollectionCafe AllSeqVariables
    {
      get
      {
        // Collects the editable containers in a fixed order: the global set first, then for each
        // player its local variables followed by each of its track containers.
        SeqVariableContainerCollectionCafe ret = new SeqVariableContainerCollectionCafe();
        ret.Add(_globalVariableSet.Edit);
        foreach (PreviewPlayerCafe pp in _previewPlayers)
        {
          ret.Add(pp.LocalVariables.Edit);
          foreach (var tracks in pp.TrackVariables.Items)
          {
            ret.Add(tracks.Edit);
          }
        }
        return ret;
      }
    }
    #endregion

    #region パブリックメソッド
    /// <summary>
    /// プレビュー機能を初期化します。プレビュープレイヤーの作成数は<see cref="PreviewPlayerManagerCafe.DefaultPlayerCount"/>です。
    /// </summary>
    public void Initialize()
    {
      Initialize(DefaultPlayerCount);
    }

    /// <summary>
    /// プレビュー機能を初期化します。
    /// </summary>
    /// <param name="playerCount">プレビュープレイヤーの作成数を指定します。</param>
    /// <exception cref="ArgumentOutOfRangeException">作成数が最大プレイヤー数を超えています。</exception>
    public void Initialize(uint playerCount)
    {
      // Asking for the current count again keeps the existing players, settings and connection
      // hooks untouched instead of rebuilding them.
      if (playerCount == _previewPlayers.Count)
      {
        return;
      }
      // Counts from 0 to 32 are accepted; 33 throws before anything from an earlier call is
      // disposed.
      if (MaxPlayerCount < playerCount)
      {
        throw new ArgumentOutOfRangeException();
      }

      // The players and settings of an earlier call are disposed, the players first since they
      // detach from the settings' watcher.
      foreach (PreviewPlayerCafe pp in _previewPlayers)
      {
        pp.Dispose();
      }
      if (_settings != null)
      {
        _settings.Dispose();
      }

      // The settings must exist before UpdatePlayer runs below, since it stops players and resets
      // the watchers held by the settings.
      _settings = new PreviewPlayerSettingsCafe(this);

      _previewPlayers.Clear();
      for (int i = 0; i < playerCount; ++i)
      {
        PreviewPlayerCafe player = new PreviewPlayerCafe(this, (uint)i);
        // These handlers move the Volume hooks when a player's sound changes and forward state
        // changes of the selected player.
        player.SoundChanging += OnPreviewPlayerSoundChanging;
        player.SoundChanged += OnPreviewPlayerSoundChanged;
        player.PlayerStateChanged += OnPreviewPlayerStateChanged;
        _previewPlayers.Add(player);
      }
      // Chooses the player type from the current connection flags, stops all players and resets
      // the settings' watchers for the fresh set.
      UpdatePlayer();

      // 最小のプレイヤー数が 0, 0 番を選択できるのは、プレイヤーのタイプ切り替えに使うため
      if (playerCount > 0)
      {
        // The new player 0 is a new object, so the setter always accepts it and raises the
        // select-changed event.
        SelectedPreviewPlayer = _previewPlayers[0];
      }
      else
      {
        // With no players the field is cleared directly, so no select-changed event is raised.
        _selectedPreviewPlayer = null;
      }

      // A new sound instance replaces the shared one, and the connection handlers are moved to
      // it, so Uninitialize must run against that same instance.
      if (BraraTia.SoundMaker.Preview.MCS.MCSSound.Instance != null)
      {
        BraraTia.SoundMaker.Preview.MCS.MCSSound.Instance.ViewerConnectionChanged -= OnViewerConnectionChanged;
        BraraTia.SoundMaker.Preview.MCS.MCSSound.Instance.SndEditConnectionChanged -= OnSreConnectionChanged;
      }
      BraraTia.SoundMaker.Framework.Preview.Communications.CommSound.Instance = new BraraTia.SoundMaker.Preview.MCS.MCSSound();
      BraraTia.SoundMaker.Preview.MCS.MCSSound.Instance.ViewerConnectionChanged += OnViewerConnectionChanged;
      BraraTia.SoundMaker.Preview.MCS.MCSSound.Instance.SndEditConnectionChanged += OnSreConnectionChanged;
    }

    /// <summary>
    /// プレビュー機能を終了します。
    /// </summary>
    public void Uninitialize()
    {
      foreach (PreviewPlayerCafe pp in _previewPlayers)
      {
        pp.Dispose();
      }
      _previewPlayers.Clear();

      if (_settings != null)
      {
        _settings.Dispose();
        _settings = null;
      }
      // Unhooks from the MCSSound instance without a null check, so Initialize must have run
      // before this.
      BraraTia.SoundMaker.Preview.MCS.MCSSound.Instance.ViewerConnectionChanged -= OnViewerConnectionChanged;
      BraraTia.SoundMaker.Preview.MCS.MCSSound.Instance.SndEditConnectionChanged -= OnSreConnectionChanged;
    }

    /// <summary>
    /// 全てのプレビュープレイヤーを操作を行う前の状態に戻します。
    /// </summary>
    public void ResetAll()
    {
      foreach (PreviewPlayerCafe pp in _previewPlayers)
      {
        pp.Reset();
      }
    }

    /// <summary>
    /// 全ての<see cref="PreviewPlayerCafe"/>の再生を停止します。
    /// </summary>
    public void StopAll()
    {
      foreach (PreviewPlayerCafe pp in _previewPlayers)
      {
        pp.Stop();
      }
    }

    /// <summary>
    /// 全ての<see cref="PreviewPlayerCafe"/>のサウンドラベルを設定します。
    /// </summary>
    /// <remarks>ビューアの接続状態によっては処理を行いません。</remarks>
    public void SetAllSoundLabels()
    {
      // Labels are sent only while the viewer is synchronized; otherwise the call does nothing.
      if (IsSynchronizedViewer == false)
      {
        return;
      }
      BraraTia.SoundMaker.Preview.MCS.MCSSound.Instance.SetSoundLabels(this);
    }

    /// <summary>
    /// 全ての<see cref="PreviewPlayerCafe"/>のパラメータを設定します。
    /// </summary>
    /// <remarks>ビューアの接続状態によっては処理を行いません。</remarks>
    public void SetAllPreviewPlayerParameters()
    {
      if (IsSynchronizedViewer == false)
      {
        return;
      }
      foreach (PreviewPlayerCafe pp in _previewPlayers)
      {
        pp.SetParameter();
      }
    }

    /// <summary>
    /// パターン番号に沿ったシーケンスバリアブルのデータを全ての<see cref="PreviewPlayerCafe"/>に設定します。
    /// </summary>
    /// <remarks>ビューアの接続状態によっては処理を行いません。</remarks>
    public void SetAllVariables()
    {
      if (IsSynchronizedViewer == false)
      {
        return;
      }

      // The global edit set is sent first, then each player sends its own local and track
      // variables.
      BraraTia.SoundMaker.Preview.MCS.MCSSound.Instance.SetSeqVariables(_globalVariableSet.Edit);
      foreach (PreviewPlayerCafe pp in _previewPlayers)
      {
        pp.SetAllVariables();
      }
    }

    public void UpdateGlobalVariables()
    {
      // Each global variable is read back from the sequence sound by its number, between locking
      // and unlocking the container's variable-changed event.
      _globalVariableSet.Current.LockVariableChangedEvent();
      foreach (SeqVariableCafe variable in _globalVariableSet.Current.Variables)
      {
        variable.Value = PreviewSequenceSoundCafe.GetGlobalVariable((int)variable.No);
      }
      _globalVariableSet.Current.UnlockVariableChangedEvent();
    }

    public void SetGlobalVariables()
    {
      // Sends the edit set to the viewer when synchronized; otherwise only checked variables
      // holding a value are written locally.
      if (IsSynchronizedViewer)
      {
        BraraTia.SoundMaker.Preview.MCS.MCSSound.Instance.SetSeqVariables(_globalVariableSet.Edit);
      }
      else
      {
        SetGlobalVariablesForPC(_globalVariableSet.Edit);
      }
    }
    #endregion

    #region プロテクテッドメソッド
    /// <summary>
    /// <see cref="PreviewPlayerManagerCafe.PreviewPlayerSelectChanged"/>イベントを発生させます。
    /// </summary>
    /// <param name="e">イベントデータを格納している<see cref="EventArgs"/>クラスのインスタンスです。</param>
    protected virtual void OnPreviewPlayerSelectChangedEvent(EventArgs e)
    {
      if (PreviewPlayerSelectChanged != null)
      {
        PreviewPlayerSelectChanged(this, e);
      }
    }

    /// <summary>
    /// <see cref="MCSSound"/>プロティクトフィールドの ViewerConnectionChanged に由来する、<see cref="PreviewPlayerManagerCafe.ViewerSynchronousChanged"/>イベントを発生させます。
    /// </summary>
    /// <param name="e">イベントデータを格納しているイベントパラメータクラスです。</param>
    protected virtual void OnViewerSynchronousChanged(EventArgs e)
    {
      // The flag is recomputed from the CommManager state, not from the event data, so Connected
      // and Disconnected notifications both end here.
      _synchronizedViewer = CommManager.Instance.GetState() == ConnectionState.Connected;
      if (ViewerSynchronousChanged != null)
      {
        // Handlers run before UpdatePlayer, so they see the new flag while players still have the
        // old type.
        ViewerSynchronousChanged(this, e);
      }

      UpdatePlayer();
    }
    #endregion

    #region プライベートメソッド
    private void SetGlobalVariablesForPC(SeqVariableContainerCafe variables)
    {
      if (variables == null)
      {
        // A null container is rejected with ArgumentException rather than ArgumentNullException.
        throw new ArgumentException("invalid sequence variable type");
      }
      foreach (SeqVariableCafe variable in variables.Variables)
      {
        // Only checked variables that hold a value are sent.
        if (variable.Checked && SeqVariableCafe.InvalidValue != variable.Value)
        {
          PreviewSequenceSoundCafe.SetGlobalVariable((int)variable.No, (short)variable.Value);
        }
      }
    }

    private void UpdatePlayer()
    {
      // サウンドラベルの同期中（mMCSConnected）ビューア側でパラメータを決定
      // PCブートの場合、mSreConnected が false なら PC側設定
      PreviewPlayerType type = PreviewPlayerType.PCPlayer;
      // Either connection gives the viewer type. For example, with the viewer disconnected but Sre
      // connected the type is still ViewerPlayer, and only with both down is it PCPlayer.
      if (IsSynchronizedViewer || _synchronizedSndCtrl)
      {
        type = PreviewPlayerType.ViewerPlayer;
      }
      // Every player is stopped before its type can change, even when SwitchPlayer finds the type
      // unchanged.
      StopAll();
      SwitchPlayer(type);
      // Labels and parameters are pushed only for the viewer connection, not for an Sre-only
      // connection.
      if (IsSynchronizedViewer)
      {
        SetAllSoundLabels();
        SetAllPreviewPlayerParameters();
      }
      // The four watchers are reset after every update, whether or not the type changed.
      Settings.SeqVariableWatcher.Reset();
      Settings.PlayerStateWatcher.Reset();
      Settings.PreviewPlayerParameterWatcher.Reset();
      Settings.EffectWatcher.Reset();
    }

    private void SwitchPlayer(PreviewPlayerType newPlayerType)
    {
      // The current type is read from player 0; with no players it is Unknown, so any requested
      // type passes this check.
      if (newPlayerType == PreviewPlayerType)
      {
        return;
      }

      // The settings are switched before the players, in the same order on every switch.
      _settings.SwitchPlayer(newPlayerType);
      foreach (PreviewPlayerCafe pp in _previewPlayers)
      {
        pp.SwitchPlayer(newPlayerType);
      }
    }

    private void OnViewerConnectionChanged(object sender, ConnectionChangedEventArgs e)
    {
      // Only Connected and Disconnected update the viewer state; any other state is ignored.
      switch (e.State)
      {
      case ConnectionState.Connected:
        OnViewerSynchronousChanged(new EventArgs());
        break;
      case ConnectionState.Disconnected:
        OnViewerSynchronousChanged(new EventArgs());
        break;
      default:
        break;
      }
    }

    private void OnSreConnectionChanged(object sender, ConnectionChangedEventArgs e)
    {
      // The Sre flag changes only on Connected or Disconnected, and each change runs UpdatePlayer
      // to pick the type again.
      switch (e.State)
      {
      case ConnectionState.Connected:
        _synchronizedSndCtrl = true;
        UpdatePlayer();
        break;
      case ConnectionState.Disconnected:
        _synchronizedSndCtrl = false;
        UpdatePlayer();
        break;
      default:
        break;
      }
    }
    #endregion

    #region パラメータイベント登録
    /// <summary>
    /// Finds the player sound owning the given dictionary, either as its own parameters or as the
    /// parameters of one of its stream sound tracks; it returns null when no player holds it.
    /// </summary>
    private Sound GetSound(IParameterDictionary parameterDictionary)
    {
      foreach (PreviewPlayerCafe pp in PreviewPlayers)
      {
        if (pp.Item != null)
        {
          if (pp.Item.Parameters == parameterDictionary)
          {
            return pp.Item;
          }
          else if (pp.Item is StreamSound)
          {
            foreach (StreamSoundTrack trackItem in pp.Item.Children)
            {
              if (trackItem.Parameters == parameterDictionary)
              {
                return pp.Item;
              }
            }
          }
        }
      }
      return null;
    }

    private void AddParameterChangedEvent(Component component)
    {
      component.Parameters.ParameterValueChanged += OnSoundParameterChanged;

      // For a stream sound, the track list is also watched, so tracks added later get the same
      // hook through OnCollectionChanged.
      if (component is StreamSound)
      {
        component.Children.CollectionChanged += OnCollectionChanged;

        foreach (StreamSoundTrack childComponent in component.Children)
        {
          childComponent.Parameters.ParameterValueChanged += OnSoundParameterChanged;
        }
      }
    }

    private void RemoveParameterChangedEvent(Component component)
    {
      // Mirrors AddParameterChangedEvent so each hook added there is removed here, including those
      // on the tracks and the track list.
      component.Parameters.ParameterValueChanged -= OnSoundParameterChanged;

      if (component is StreamSound)
      {
        component.Children.CollectionChanged -= OnCollectionChanged;

        foreach (StreamSoundTrack childComponent in component.Children)
        {
          childComponent.Parameters.ParameterValueChanged -= OnSoundParameterChanged;
        }
      }
    }

    private void OnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
      // Only Add and Remove move hooks; other actions such as Reset leave the track hooks as they
      // were.
      switch (e.Action)
      {
      case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
        foreach (Component component in e.NewItems)
        {
          component.Parameters.ParameterValueChanged += OnSoundParameterChanged;
        }
        break;
      case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
        foreach (Component component in e.OldItems)
        {
          component.Parameters.ParameterValueChanged -= OnSoundParameterChanged;
        }
        break;
      }
    }

    private void OnSoundParameterChanged(object sender, ParameterEventArgs e)
    {
      // Only the Volume key is forwarded; the sender's dictionary is mapped back to its sound,
      // which may be null if no player holds it.
      if (e.Key == "Volume")
      {
        Sound sound = GetSound(sender as IParameterDictionary);
        BraraTia.SoundMaker.Windows.Forms.PreviewPlayerOperator.SetParameter(e.Key, sound);
      }
    }
    #endregion

    #region プライベートイベントハンドラ
    private void OnPreviewPlayerSoundChanging(PreviewPlayerCafe sender, EventArgs e)
    {
      // Raised while Item is still the old sound, so the hooks come off that sound before it is
      // replaced.
      if (sender.Item != null)
      {
        RemoveParameterChangedEvent(sender.Item);
      }
    }

    private void OnPreviewPlayerSoundChanged(PreviewPlayerCafe sender, EventArgs e)
    {
      // Raised after the change, so the hooks go onto the new sound; without this pairing a
      // replaced sound would keep forwarding Volume changes.
      if (sender.Item != null)
      {
        AddParameterChangedEvent(sender.Item);
      }

      if (IsSynchronizedViewer == false)
      {
        return;
      }

      // The new label is sent to the viewer only while it is synchronized.
      BraraTia.SoundMaker.Preview.MCS.MCSSound.Instance.SetSoundLabel(sender);
    }

    private void OnPreviewPlayerStateChanged(PreviewPlayerCafe sender, EventArgs e)
    {
      // State changes of players other than the selected one are not forwarded; the player itself
      // is passed on as sender.
      if (_selectedPreviewPlayer == sender)
      {
        if (SelectedPreviewPlayerStateChanged != null)
        {
          SelectedPreviewPlayerStateChanged(sender, e);
        }
      }
    }
    #endregion
  }
}
