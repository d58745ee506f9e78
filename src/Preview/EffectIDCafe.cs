/*
 * Identifies an effect slot by aux bus and by index within that bus, as a value type usable as a
 * dictionary key and a sort key. Equality compares both parts, the hash XORs their hashes, and
 * ordering sorts by bus first, then by index.
 */
using System;
using MELRATRO;

namespace BraraTia.SoundMaker.Preview
{
    public struct EffectIDCafe : IComparable<EffectIDCafe>
    {
        #region プロパティ

        private ProtocolSound.ToolSoundAuxBusType _busType;
        private uint _effectIndex;

        public ProtocolSound.ToolSoundAuxBusType BusType { get { return this._busType; } }
        public uint EffectIndex { get { return this._effectIndex; } }

        #endregion

        #region メソッド

        public EffectIDCafe(ProtocolSound.ToolSoundAuxBusType busType, uint effectIndex)
        {
            _busType = busType;
            _effectIndex = effectIndex;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            // The GetType check makes any other boxed type compare unequal instead of failing the
            // cast below.
            if (this.GetType() != obj.GetType()) { return false; }

            EffectIDCafe target = (EffectIDCafe)obj;

            return _busType.Equals(target._busType) && _effectIndex.Equals(target._effectIndex);
        }

        public override int GetHashCode()
        {
            // Equal IDs always give equal hashes; different IDs may still collide.
            return _busType.GetHashCode() ^ _effectIndex.GetHashCode();
        }

        public static bool operator ==(EffectIDCafe target1, EffectIDCafe target2)
        {
            return target1._busType == target2._busType && target1._effectIndex == target2._effectIndex;
        }

        public static bool operator !=(EffectIDCafe target1, EffectIDCafe target2)
        {
            return !(target1 == target2);
        }

        /// <summary>
        /// Example: (A, 5) sorts before (B, 0), because the bus is compared first using the enum's
        /// underlying values.
        /// </summary>
        public int CompareTo(EffectIDCafe other)
        {
            if (this._busType < other._busType) { return -1; }
            if (this._busType > other._busType) { return 1; }

            if (this._effectIndex < other._effectIndex) { return -1; }
            if (this._effectIndex > other._effectIndex) { return 1; }

            return 0;
        }

        #endregion
    }
}
