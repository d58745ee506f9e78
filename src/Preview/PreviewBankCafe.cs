/*
 * Holds the sound set bank assigned to one numbered preview slot and keeps a lookup from program
 * number to instrument for that bank. Setting Item goes through Attach. Attach opens a bank
 * service reference for the new bank's file and moves the event subscriptions from the old bank
 * and reference to the new ones. It then rebuilds the instrument map and raises ItemChanged. The
 * map is rebuilt again whenever the bank's ProgramNo parameter changes or the referenced bank
 * reloads, so GetInstrument reflects the current contents.
 */
using System;
using System.Collections.Generic;

using BraraTia.SoundFoundation.Core;
using BraraTia.SoundFoundation.Core.Parameters;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// プレビューに使用する音響バンクの状態を格納し、必要な操作を提供します。
    /// </summary>
    public class PreviewBankCafe
    {
        #region public MEMBER

        public const uint InvalidIndex = 0xffffffff;

        /// <summary>
        /// プレビューバンク音響バンクが変更された際に発生するイベントです。
        /// </summary>
        public event EventHandler ItemChanged;

        /// <summary>
        /// PreviewBankCafe クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="parent">プレビューの親バンク管理オブジェクト。</param>
        /// <param name="index">プレビューのチャンネル。</param>
        public PreviewBankCafe( PreviewBankManagerCafe parent, uint index )
        {
            // A parent is required; the index is stored as given without any check.
            if ( parent == null ) { throw new ArgumentNullException( "parent" ); }

            this.parent = parent;
            this.index = index;
        }

        /// <summary>
        /// このプレビューを管理するオブジェクトを取得します。
        /// </summary>
        public PreviewBankManagerCafe Parent
        {
            get { return parent; }
        }

        /// <summary>
        /// このプレビューのチャンネルを取得します。
        /// </summary>
        public uint Index
        {
            get { return index; }
        }

        /// <summary>
        /// このプレビューで使用する音響バンクを取得または設定します。
        /// </summary>
        public SoundSetBank Item
        {
            get { return item; }
            set { Attach( value ); }
        }

        /// <summary>
        /// このプレビューで使用可能な音響バンクであるかを取得します。
        /// </summary>
        public bool IsEnabled
        {
            // True whenever a bank is attached; Reset or assigning null makes it false.
            get { return ( item != null ); }
        }

        /// <summary>
        /// このプレビューで使用する音響バンクをリセットします。
        /// </summary>
        public void Reset()
        {
            // Detaching closes the bank service reference, clears the map and raises ItemChanged,
            // unless no bank was attached, in which case nothing happens.
            this.Attach( null );
        }

        /// <summary>
        /// 指定したプログラム番号の音色を取得します。
        /// </summary>
        /// <returns>音色。</returns>
        public Instrument GetInstrument( int programNo )
        {
            Instrument instrument = null;

            // Returns null for a program number that no attached instrument uses, and for any
            // number when no bank is attached.
            this.instrumentMap.TryGetValue( programNo, out instrument );

            return instrument;
        }

        #endregion public MEMBER

        #region protected MEMBER

        protected virtual void OnItemChanged( EventArgs e )
        {
            if ( ItemChanged != null )
            {
                ItemChanged( this, e );
            }
        }

        #endregion protected MEMBER

        #region private MEMBER

        private void Attach( SoundSetBank newItem )
        {
            // Assigning the current bank again does nothing and raises no event.
            if ( newItem == item )
            {
                return;
            }

            BankServiceReference bankServiceReference = null;
            if ( newItem != null )
            {
                // The reference is opened before anything is changed, so if opening throws, the
                // old bank, its reference and the map stay as they were and no event is raised.
                try
                {
                    bankServiceReference = ApplicationBase.Instance.BankServices.OpenItem( newItem.FilePath );
                }
                catch ( Exception )
                {
                    return;
                }
            }

            {
                if ( item != null )
                {
                    // Handlers are removed from the old bank and from its reference's reloads
                    // before that reference is closed, so the old bank no longer triggers map
                    // rebuilds.
                    item.Parameters.ParameterValueChanged -= UpdateInstrumentMap;
                }
                if ( this.bankServiceReference != null )
                {
                    this.bankServiceReference.Target.Reloaded -= UpdateInstrumentMap;
                    this.bankServiceReference.Close();
                    this.bankServiceReference = null;
                }

                item = newItem;

                if ( item != null )
                {
                    item.Parameters.ParameterValueChanged += UpdateInstrumentMap;
                    // The reference opened above is kept only for a non-null bank and is closed on
                    // the next Attach.
                    this.bankServiceReference = bankServiceReference;
                    this.bankServiceReference.Target.Reloaded += UpdateInstrumentMap;
                }
            }

            this.UpdateInstrumentMap();

            this.OnItemChanged( new EventArgs() );
        }

        private void UpdateInstrumentMap()
        {
            this.instrumentMap.Clear();

            if ( this.item == null
                || this.bankServiceReference == null )
            {
                return;
            }

            foreach ( Instrument instrument in this.bankServiceReference.Target.Instruments )
            {
                // When several instruments share a program number, the first one in the bank's
                // order is kept and later ones are skipped.
                if ( this.instrumentMap.ContainsKey( instrument.ProgramNo ) )
                {
                    // おそらく ProgramNo 重複エラーが表示されているはずなので、
                    // 無視する。
                    continue;
                }

                this.instrumentMap.Add( instrument.ProgramNo, instrument );
            }
        }

        private void UpdateInstrumentMap( object sender, ParameterEventArgs e )
        {
            // Only a parameter change whose key is ProgramNo rebuilds the map; all other parameter
            // changes are ignored.
            if ( e.Key != "ProgramNo" )
            {
                return;
            }

            this.UpdateInstrumentMap();
        }

        /// <summary>
        /// Handles the referenced bank's Reloaded event by rebuilding the whole map.
        /// </summary>
        private void UpdateInstrumentMap( object sender, EventArgs e )
        {
            this.UpdateInstrumentMap();
        }

        private PreviewBankManagerCafe parent;
        /// <summary>
        /// このプレビューで使用する音響バンク。
        /// </summary>
        private SoundSetBank item;

        /// <summary>
        /// プロダクトバンクサービスによるファイル参照の解放のため
        /// </summary>
        private BankServiceReference bankServiceReference;

        /// <summary>
        /// プレビュー番号
        /// </summary>
        private uint index;

        /// <summary>
        /// 使用するプレビューバンクで定義する ProgramNo に対応する
        /// Instrument の辞書。
        /// </summary>
        private readonly Dictionary<int, Instrument> instrumentMap
            = new Dictionary<int, Instrument>();

        #endregion private MEMBER
    }
}
