/*
 * Plays a sequence sound for preview through a native SequenceSoundPlayerCafe. Load validates the
 * referenced sound-set banks, parses the sequence file and preloads wave files. Prepare stops
 * playback, parses again, sets up the player from the sequence data and a note-on callback, then
 * replays cached variables. Play, Pause and Stop delegate to the player once Prepare has run. On
 * each note the callback looks up the bank by number and starts a PreviewSequenceChannelCafe that
 * produces the sound. Local and track variables are cached with Checked flags, so values set
 * before a Prepare are applied to the newly set-up player. MeasureWaveReferenceCount reuses
 * Prepare with a counting callback and drives audio frames itself.
 */
using System.Linq;

namespace BraraTia.SoundMaker.Preview {
    /// <summary>
    /// シーケンスサウンドプレビュークラスです。
    /// </summary>
    public class PreviewSequenceSoundCafe : PreviewSoundCafe {

        /// <summary>
        /// バンク数を取得します。
        /// </summary>
        private const int BankCount = 4;

        /// <summary>
        /// トラック数を取得します。
        /// </summary>
        private const int TrackCount = 16;

        /// <summary>
        /// シーケンス変数の個数を取得します。
        /// </summary>
        private const int VariableCount = 16;

        /// <summary>
        /// ローカル変数のダミー設定データです。
        /// </summary>
        private SeqVariableCafe[] _localVariables = new SeqVariableCafe[VariableCount];

        /// <summary>
        /// トラック変数のダミー設定データです。
        /// </summary>
        private SeqVariableCafe[,] _trackVariables = new SeqVariableCafe[TrackCount, VariableCount];

        /// <summary>
        /// SequenceSoundPlayer です。
        /// </summary>
        private BraraTia.SoundRuntime.SequenceSoundPlayerCafe _seqPlayer = new BraraTia.SoundRuntime.SequenceSoundPlayerCafe();

        /// <summary>
        /// SequenceSound プロジェクトサービスです。
        /// </summary>
        private BraraTia.SoundFoundation.Projects.SoundProjectService _projectService;

        /// <summary>
        /// PreviewSequenceSoundCafe のインスタンスを初期化します。
        /// </summary>
        /// <param name="sound">SequenceSound 。</param>
        /// <param name="projectService">プロジェクトサービス。</param>
        public PreviewSequenceSoundCafe(BraraTia.SoundFoundation.Projects.SequenceSound sound, BraraTia.SoundFoundation.Projects.SoundProjectService projectService, 
    OutputWaveFileRenderType samplingRate) : base(sound, samplingRate) {

            // The project service is needed later by ValidateSoundSetBanks to resolve bank
            // references by name.
            if (projectService == null) {
                throw new System.ArgumentNullException("projectService");
            }
            _projectService = projectService;

            // There are 16 local slots, numbered 0–15, each starting unchecked.
            for (int varIndex = 0; varIndex < VariableCount; varIndex++) {
                _localVariables[varIndex] = new SeqVariableCafe((uint)varIndex);
            }

            // The track grid holds 16 × 16 = 256 entries. Each entry stores only its variable
            // index; the track comes from its row in the array.
            for (int trackIndex = 0; trackIndex < TrackCount; trackIndex++) {
                for (int varIndex = 0; varIndex < VariableCount; varIndex++) {
                    _trackVariables[trackIndex, varIndex] = new SeqVariableCafe((uint)varIndex);
                }
            }
        }

        #region プロパティ

        //=============================================================================
        /**
         * SoundPlayerの状態切り替え
         */
        public override PreviewPlayerState State {
            get {
                // A player that is inactive or has finished counts as Stopped even if it is also
                // paused. The pause flag is consulted only for an active, unfinished player.
                if (_seqPlayer.IsActive() == false || _seqPlayer.IsPlayFinished()) {
                    return PreviewPlayerState.Stopped;
                } else if (_seqPlayer.IsPause()) {
                    return PreviewPlayerState.Paused;
                } else {
                    return PreviewPlayerState.Playing;
                }
            }
        }

        /// <summary>
        /// SequenceSound を取得します。
        /// </summary>
        protected BraraTia.SoundFoundation.Projects.SequenceSound Sound {
            get {
                return base.Sound as BraraTia.SoundFoundation.Projects.SequenceSound;
            }
        }

        /// <summary>
        /// FileType を取得します。
        /// </summary>
        private BraraTia.SoundMaker.FileFormats.SeqFileManagerCafe.FileType FileType {
            get {
                // Any file type other than Text or Smf falls back to the Text reader.
                switch (Sound.FileType) {
                    case BraraTia.SoundFoundation.Projects.SequenceSoundFileType.Text:
                        return BraraTia.SoundMaker.FileFormats.SeqFileManagerCafe.FileType.Text;
                    case BraraTia.SoundFoundation.Projects.SequenceSoundFileType.Smf:
                        return BraraTia.SoundMaker.FileFormats.SeqFileManagerCafe.FileType.Smf;
                    default:
                        return BraraTia.SoundMaker.FileFormats.SeqFileManagerCafe.FileType.Text;
                }
            }
        }

        //=============================================================================

        #endregion

        #region メソッド

        //=============================================================================
        /**
         * GlobalSeqVariableの取得
         */
        public static short GetGlobalVariable(int varNo) {
            // Only the index is range-checked (0–15); the value is passed through unchanged. These
            // calls are static, so the variables are not tied to any one preview instance.
            if (varNo < 0 || VariableCount <= varNo)
                throw new System.ArgumentOutOfRangeException("varNo");

            return BraraTia.SoundRuntime.SequenceSoundPlayerCafe.GetGlobalVariable(varNo);
        }

        //----------------------------------------
        /**
         * GlobalSeqVariableの設定
         */
        public static void SetGlobalVariable(int varNo, short var) {
            if (varNo < 0 || VariableCount <= varNo)
                throw new System.ArgumentOutOfRangeException("varNo");

            BraraTia.SoundRuntime.SequenceSoundPlayerCafe.SetGlobalVariable(varNo, var);
        }

        //----------------------
        /**
         * 音声ファイルを読み込む。
         */
        public override void Load() {
            // Bank references are checked before the sequence file itself, so a missing bank is
            // reported even when the sequence file also exists.
            ValidateSoundSetBanks();

            // A missing sequence file raises FileNotFoundException before any parsing is
            // attempted.
            if (System.IO.File.Exists(Sound.FilePath) == false) {
                throw new System.IO.FileNotFoundException("file not found.", Sound.FilePath);
            }

            // The reader is created here only to load and parse the sequence file early; parse
            // errors surface as ApplicationException.
            GetSeqFileReader().Dispose();

            /* 波形読み込み */
            try {
                // From here on, every failure is swallowed by the outer empty catch, so Load
                // succeeds even if no wave files can be preloaded. Banks that are null or whose
                // file is missing are skipped.
                foreach (BraraTia.SoundFoundation.Projects.SoundSetBank bank in this.Sound.SoundSetBanks) {
                    /* ファイルが存在していないとき */
                    if (null == bank || false == System.IO.File.Exists( bank.FilePath))
                    {
                        continue;
                    }

                    /* バンクのロード */
                    BraraTia.SoundMaker.FileFormats.BankFileManagerCafe.BankFileInfo bankInfo =
                        BraraTia.SoundMaker.FileFormats.BankFileManagerCafe.Instance.LoadFile(bank.FilePath);

                    /* 波形ファイルの取得 */
                    foreach (BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate.XmlVelocityRegion velocityRegion in
                     bankInfo.XmlBank.Body.Bank.Items
                             .Cast<BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate.XmlInstrument>()
                             .Where(instrument => BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate.XmlInstrumentParameterAccessor.IsInstrumentEnabled(instrument))
                             .SelectMany(inst => inst.Items)
                             .Cast<BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate.XmlKeyRegion>().SelectMany(keyRegion => keyRegion.Items).Cast<BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate.XmlVelocityRegion>()) {

                        // The query walks enabled instruments, then their key regions, then each
                        // key region's velocity regions. Each velocity region is loaded in its own
                        // try, so one bad region does not stop the rest.
                        try {
                            // If a region has no FilePath parameter, this yields null and the next
                            // line throws. The inner catch then skips that region.
                            BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate.XmlParameter xmlfilepath = velocityRegion.Parameters.FirstOrDefault(param => param.Name == "FilePath");
                            string filePath = xmlfilepath.XmlValue as string;
                            if (filePath == null || string.IsNullOrEmpty(filePath)) {
                                continue;
                            }

                            // Relative wave paths are resolved against the bank file's folder. For
                            // example, bank banks/a.bnk with wave path waves/x.wav loads
                            // banks/waves/x.wav.
                            string absoluteWaveFilepath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(bank.FilePath), filePath);

                            /* WaveFile の読み込み */
                            BraraTia.SoundMaker.FileFormats.WaveFileManagerCafe.Instance.LoadFile(absoluteWaveFilepath);

                        }
                        catch  { /* ファイルの読み込みに失敗してもエラーにしない */ }

                    }
                }
            }
            catch { /* ファイルの読み込みに失敗してもエラーにしない */ }


        }

        //----------------------
        /**
         * 音声ファイルの解放準備　
         */
        public override void Prepare() {
            // The default preparation plays real channels through OnNoteOn and passes no user
            // data.
            Prepare(OnNoteOn, null);
        }

        //----------------------
        /**
         * 音声ファイルの解放準備(初期化指定有り)
         */
        public void Prepare(BraraTia.SoundRuntime.NoteOnCallback callback, System.Object userData) {
            /* 音声開始 */
            Stop();

            // Stop runs before validation, so earlier playback is halted even when validation or
            // file checks throw.
            ValidateSoundSetBanks();

            if (System.IO.File.Exists(Sound.FilePath) == false)
                throw new System.IO.FileNotFoundException("file not found.", Sound.FilePath);

            // The reader is disposed when this block ends, after the player has been given its
            // data address.
            using (BraraTia.SoundRuntime.SeqFileReaderCafe seqFile = GetSeqFileReader()) {
            /* シーケンスデータの参照開始位置を取得 */
            uint seqOffset = 0;

                // スタート位置が設定されていた場合は、該当位置から再生する。
                if (Sound.StartPosition != null && Sound.StartPosition.Length > 0) {
                // An empty or null StartPosition keeps the offset at 0. A label that cannot be
                // found aborts with an ApplicationException naming it, before the player is
                // touched.
                if (!seqFile.ReadOffsetByLabel(Sound.StartPosition, ref seqOffset)) {
                        // 指定位置が見つからなかった場合。
                    throw new System.ApplicationException(string.Format(BraraTia.SoundMaker.Framework.Resources.MessageResource.Message_SequenceStartLabelNotFound, this.Sound.StartPosition));
                }
            }

            // The data address is read from the reader and passed to SetSeqData below.
            System.IntPtr seqDataPtr = seqFile.GetFileAddress();

            /* 割り当てるトラックの設定 */
            uint allocateTrack = seqFile.GetAllocateTrackFlags(seqOffset);

            // The player is initialized and then set up with the track flags and callback, and
            // both happen before SetSeqData receives the data.
            _seqPlayer.Initialize();
            _seqPlayer.Setup(allocateTrack, callback, userData);

            /* 曲のインデックス情報は再生しない */
            if (allocateTrack != 0x0001) {
                // Flags of exactly 0x0001 leave the offset as read. Any other flags move it
                // forward by 3; for example, offset 0 becomes 3, and a label offset of 40 becomes
                // 43.
                seqOffset += 3;
            }

            // The arrays are handed over with default pointers and every exist flag false. Bank
            // data reaches notes through the note-on callback, which looks banks up by number.
            System.IntPtr[] bankDatas = new System.IntPtr[BankCount];
            System.IntPtr[] waveArchives = new System.IntPtr[BankCount];
            bool[] waveArchiveExistFlags = new bool[BankCount] { false, false, false, false };

            /* SequenceSoundのセットアップ */
            _seqPlayer.SetSeqData(seqDataPtr, bankDatas, waveArchives, waveArchiveExistFlags, (int)seqOffset);
            // The sound's volume is scaled so that 127 becomes 1.0; for example, 64 gives about
            // 0.504.
            _seqPlayer.SetVolume(Sound.Volume / 127.0f);
                // After priority is set, ApplyVariables sends every checked local and track
                // variable to the newly set-up player.
                _seqPlayer.SetChannelPriority(this.Sound.ChannelPriority);

            /* シーケンス変数を反映 */
            ApplyVariables();
            }
        }

        //--------------------
        /**
         * 音声を再生する。
         */
        public override void Play() {
            // Start assumes Prepare has already given the player its sequence data.
            _seqPlayer.Start();
        }

        //--------------------
        /**
         * 音声を一時停止または解除する。
         */
        public override void Pause(bool pause) {
            _seqPlayer.Pause(pause);
        }

        //--------------------
        /**
         * 音声を停止する。
         */
        public override void Stop() {
            _seqPlayer.Stop();
        }

        /*
         * プレビュー用パラメータの設定
         */
        public override void SetParameter(string parameterName) {
            // parameterName is ignored, and only the volume is re-applied, using the same
            // 127-based scale as Prepare.
            _seqPlayer.SetVolume(Sound.Volume / 127.0f);
        }

        //----------------------
        /**
         * 使用している資源の開放
         */
        public override void Dispose() {
        }

        /**
         * 同時発声数計測用波形参照コマンドのシミュレート
         */
        public void MeasureWaveReferenceCount(int maxDuration, BraraTia.SoundMaker.Profile.ProjectProfileService.MeasureWaveReferenceCount.Data data) {
            // Ongoing playback and all active voices are stopped first, because measurement
            // restarts the sequence from its start position.
            Stop();
            // 開始位置が違っているのでいったん止める
            BraraTia.SoundRuntime.SoundSystemCafe.StopAllVoices();

            // The runtime's sound thread is paused while this method advances frames itself
            // through SoundFrameProcess. The finally block resumes it on every path out of the
            // method.
            BraraTia.SoundRuntime.SoundSystemCafe.SoundThreadPause(true);
            try {
                // The counting callback receives data as its user data and produces no channels,
                // so notes are counted without making sound.
                Prepare(OnNoteOnForWaveReferenceCount, data);
                this.Play();

                int kDefaultSampleRate = 32000;
                // The limit is maxDuration × 1000 and is compared with milliseconds gathered in
                // MSEC_PER_FRAME steps, so maxDuration is read as seconds. For example, 10 allows
                // 10000 ms.
                int frameDuration = maxDuration * 1000;

                // The buffer holds one frame of output, CHANNEL_COUNT × MSEC_PER_FRAME × 32000 /
                // 1000 samples. It is only a synthesis target and its contents are never read
                // here.
                short[] dummyBuffer = new short[BraraTia.SoundRuntime.Global.CHANNEL_COUNT * BraraTia.SoundRuntime.Global.MSEC_PER_FRAME * kDefaultSampleRate / 1000];
                // Two frames are processed before the loop starts, so the player is running before
                // its State is tested.
                for (int i = 0; i < 2; i++) {
                    BraraTia.SoundRuntime.SoundSystemCafe.SoundFrameProcess();
                    BraraTia.SoundRuntime.Global.AXSynthesize(dummyBuffer, kDefaultSampleRate);
                }


                int totalFrameTime = 0;
                // The loop runs until the player reports Stopped and no voices remain. Both
                // conditions must hold, because voices can keep sounding after the sequence itself
                // ends.
                while (this.State != PreviewPlayerState.Stopped || BraraTia.SoundRuntime.SoundSystemCafe.GetActiveVoiceCount() > 0) {
                    totalFrameTime += BraraTia.SoundRuntime.Global.MSEC_PER_FRAME;
                    // Once the limit is reached, Stop and StopAllVoices run on every later
                    // iteration until both exit conditions are met.
                    if (totalFrameTime >= frameDuration) {
                    this.Stop();
                    // 念のため
                    BraraTia.SoundRuntime.SoundSystemCafe.StopAllVoices();
                }

                    BraraTia.SoundRuntime.SoundSystemCafe.SoundFrameProcess();
                    BraraTia.SoundRuntime.Global.AXSynthesize(dummyBuffer, kDefaultSampleRate);

                }
            }
            finally {
                // Playback is stopped and the thread resumed here even if Prepare throws, for
                // example on a missing file or label.
                this.Stop();
                // 念のため
                BraraTia.SoundRuntime.SoundSystemCafe.StopAllVoices();
                BraraTia.SoundRuntime.SoundSystemCafe.SoundThreadPause(false);
            }
        }

        //=============================================================================
        /**
         * LocalSeqVariableの取得
         */
        public short GetLocalVariable(int varNo) {
            // The value is read from the native player, not from the cached _localVariables.
            if (varNo < 0 || VariableCount <= varNo)
                throw new System.ArgumentOutOfRangeException("varNo");

            return _seqPlayer.GetLocalVariable(varNo);
        }

        //----------------------------------------
        /**
         * LocalSeqVariableの設定
         */
        public void SetLocalVariable(int varNo, short var) {
            if (varNo < 0 || VariableCount <= varNo)
                throw new System.ArgumentOutOfRangeException("varNo");


            // Marking the slot Checked makes ApplyVariables send this value again on the next
            // Prepare.
            _localVariables[varNo].Checked = true; // チェックされたデータのみ反映されるように
            _localVariables[varNo].Value = var;

            _seqPlayer.SetLocalVariable(varNo, var);
        }

        //----------------------------------------
        /**
         * TrackSeqVariableの取得
         */
        public short GetTrackVariable(int trackNo, int varNo) {
            // Only varNo is range-checked; trackNo goes to the player unchecked.
            if (varNo < 0 || VariableCount <= varNo)
                throw new System.ArgumentOutOfRangeException("varNo");

            return _seqPlayer.GetTrackVariable( trackNo, varNo);
        }

        //----------------------------------------
        /**
         * TrackSeqVariableの設定
         */
        public void SetTrackVariable(int trackNo, int varNo, short var) {
            // Both indices are checked here because the cache array below is indexed by them.
            if (trackNo < 0 || TrackCount <= trackNo)
                throw new System.ArgumentOutOfRangeException("trackNo");
            if (varNo < 0 || VariableCount <= varNo)
                throw new System.ArgumentOutOfRangeException("varNo");

            // The cache entry makes ApplyVariables re-send the value on the next Prepare.
            _trackVariables[trackNo, varNo].Checked = true; // チェックされたデータのみ反映されるように
            _trackVariables[trackNo, varNo].Value = var;

            _seqPlayer.SetTrackVariable( trackNo, varNo, var);
        }

        //=============================================================================

        #endregion

        #region プライベートメソッド

        //----------------------
        /**
         * ファイルの読み込み等で使用する
         */
        private BraraTia.SoundRuntime.SeqFileReaderCafe GetSeqFileReader() {
            // Every failure, including a null result, is converted into one ApplicationException
            // with the generic play-failure message, and the original exception is not kept.
            try {
                BraraTia.SoundMaker.FileFormats.SeqFileManagerCafe.SeqFileInfo seqFileInfo = 
                    BraraTia.SoundMaker.FileFormats.SeqFileManagerCafe.Instance.LoadFile(Sound.FilePath, FileType);
                if (seqFileInfo == null) {
                    // A null result is turned into an exception so that it follows the same catch
                    // path as a load failure.
                    throw new System.Exception();
                }

                return new BraraTia.SoundRuntime.SeqFileReaderCafe(seqFileInfo.GetSeqDataPtr());
            }
            catch {
                throw new System.ApplicationException(BraraTia.SoundMaker.Framework.Resources.MessageResource.Message_FailedToPlaySound);
            }
        }

        //----------------------
        /**
         * バンク設定のバリデーションを実施する
         * - 存在するバンクに設定されている
         */
        private void ValidateSoundSetBanks() {
            // SoundSetBank 参照の存在チェック
            foreach (BraraTia.SoundFoundation.Projects.ComponentReference reference in this.Sound.SoundSetBankReferences) {
                // References with an empty target name are skipped rather than treated as missing.
                if (reference.TargetName == string.Empty) {
                    continue;
                }
                // An unknown name fails with a message naming the target bank.
                if (!this._projectService.ComponentDictionary.Contains(reference.TargetName)) {
                    throw new System.ApplicationException(string.Format(BraraTia.SoundMaker.Framework.Resources.MessageResource.Message_TargetBankNotFound, reference.TargetName));
                }
                BraraTia.SoundFoundation.Projects.Component[] components = this._projectService.ComponentDictionary[reference.TargetName];
                // The name must resolve to exactly one component, and that component must be a
                // SoundSetBank. A name shared by two components fails here too.
                if (components.Length != 1 || !(components[0] is BraraTia.SoundFoundation.Projects.SoundSetBank)) {
                    throw new System.ApplicationException(string.Format(BraraTia.SoundMaker.Framework.Resources.MessageResource.Message_TargetBankNotFound, reference.TargetName));
                }
                BraraTia.SoundFoundation.Projects.SoundSetBank soundSetBank = components[0] as BraraTia.SoundFoundation.Projects.SoundSetBank;
                // The bank must also exist on disk; otherwise FileNotFoundException carries its
                // path.
                if (!System.IO.File.Exists(soundSetBank.FilePath)) {
                    throw new System.IO.FileNotFoundException("file not found.", soundSetBank.FilePath);
                }
            }
        }

        //----------------------
        /**
         * インデックスから SoundSetBank を取得する。
         */
        private BraraTia.SoundFoundation.Projects.SoundSetBank GetSoundSetBank(int index) {
            // bankNo is used directly as the list index. An out-of-range number throws, and
            // OnNoteOn turns that into a null channel.
            return this.Sound.SoundSetBanks[index];
        }

        /// <summary>
        /// シーケンス変数の値を反映します。
        /// </summary>
        private void ApplyVariables() {
            // Only Checked entries are sent, so variables that were never set through this class
            // keep the player's own values.
            for (int varIndex = 0; varIndex < VariableCount; varIndex++) {
                if (_localVariables[varIndex].Checked) {
                    _seqPlayer.SetLocalVariable(varIndex, (short)_localVariables[varIndex].Value);
                }
            }

            // Track variables are replayed in row order, track 0 to 15, with variables 0 to 15
            // inside each track.
            for (int trackIndex = 0; trackIndex < TrackCount; trackIndex++) {
                for (int varIndex = 0; varIndex < VariableCount; varIndex++) {
                    if (_trackVariables[trackIndex, varIndex].Checked) {
                        _seqPlayer.SetTrackVariable(trackIndex, varIndex, (short)_trackVariables[trackIndex, varIndex].Value);
                    }
                }
            }
        }

        //----------------------------------------------------------------------------
        /**
         * ノートオンコールバック
         */
        private BraraTia.SoundRuntime.ChannelCafe OnNoteOn(System.IntPtr seqPlayer, int bankNo, ref BraraTia.SoundRuntime.NoteOnInfo noteOnInfo, System.Object userData) {
            // Any exception makes the callback return null, which means no channel is created for
            // that note.
            try {
                BraraTia.SoundFoundation.Projects.SoundSetBank soundSetBank = GetSoundSetBank(bankNo);
                if (soundSetBank == null) {
                    return null;
                }

                // Each note gets its own channel, built from the bank file and this note's
                // information, and started before it is returned.
                PreviewChannelCafe player = new PreviewSequenceChannelCafe(soundSetBank.FilePath, ref noteOnInfo, this.RendererType);
                if (player == null) {
                    throw new System.ApplicationException("invalid bank file path.");
                }

                player.Start();
                return player.Channel;
            }
            catch {
                return null;
            }
        }

        /*
        * ノートオンコールバック
        * 同時発声計測専用。音は鳴らさない。
        * コールバックのユーザデータに与えたデータに統計を記録していく
        */
        private BraraTia.SoundRuntime.ChannelCafe OnNoteOnForWaveReferenceCount(System.IntPtr seqPlayer, int bankNo, ref BraraTia.SoundRuntime.NoteOnInfo noteOnInfo, object userData) {
            // User data that is not a counting Data object is ignored. The method always returns
            // null, so no note produces sound.
            BraraTia.SoundMaker.Profile.ProjectProfileService.MeasureWaveReferenceCount.Data data = userData as BraraTia.SoundMaker.Profile.ProjectProfileService.MeasureWaveReferenceCount.Data;
            if (data != null) {
                data.Count(bankNo, noteOnInfo.prgNo, noteOnInfo.key, noteOnInfo.velocity);
            }
            return null;
        }

        //=============================================================================

        #endregion
    }
}
