using System;
using System.Runtime.InteropServices;

using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// ユニット名情報
    /// </summary>
    public struct RdUnitName
    {
        /// <summary>
        /// プラント名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        internal byte[] plantName;

        /// <summary>
        /// ユニット名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        internal byte[] unitName;

        /// <summary>
        /// プラント名の取得及び設定
        /// </summary>
		public string PlantName
		{
			get
			{
				// A never-set name reads as empty, never null.
				if (plantName == null)
				{
					return string.Empty;
				}
				return DataMarshal.ByteArrayToString(plantName);
			}
			set
			{
				// The buffer is always 8 bytes. A null value leaves it all zero bytes instead of
				// copying.
				plantName = new byte[8];
                if (value != null)
                {
                    DataMarshal.StringToByteArray(value, plantName);
                }
			}
		}

        /// <summary>
        /// ユニット名称の取得及び設定
        /// </summary>
		public string UnitName
		{
			get
			{
				if (unitName == null)
				{
					return string.Empty;
				}
				return DataMarshal.ByteArrayToString(unitName);
			}
			set
			{
				// Always 16 bytes; a null value leaves it all zero bytes.
				unitName = new byte[16];
                if (value != null)
                {
                    DataMarshal.StringToByteArray(value, unitName);
                }
			}
		}

        /// <summary>
        /// ハッシュ コードを返します。
        /// </summary>
        /// <returns>ハッシュ コード 返します。</returns>
        public override int GetHashCode()
        {
            int p1 = 0;
            // The getters never return null, so the null checks here never skip. An unset name
            // hashes as the empty string.
            if (this.PlantName != null)
            {
                p1 = this.PlantName.GetHashCode();
            }
            int p2 = 0;
            if (this.UnitName != null)
            {
                p2 = this.UnitName.GetHashCode();
            }
            // XOR, so equal plant and unit names cancel to 0.
            return p2 ^ p1;
        }

        #region // 比較演算子

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // Compares every field, the array fields by their contents.
            return Utility.FieldsEqual(this, obj);
        }

        /// <summary>
        /// 比較演算子「==」
        /// </summary>
        /// <param name="arg1">引数１</param>
        /// <param name="arg2">引数２</param>
        /// <returns>真（true）or偽（false）</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean operator ==(RdUnitName arg1, RdUnitName arg2)
        {
            // Field-by-field Equals. The byte arrays compare by content.
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// 比較演算子「!=」
        /// </summary>
        /// <param name="arg1">引数１</param>
        /// <param name="arg2">引数２</param>
        /// <returns>真（true）or偽（false）</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean operator !=(RdUnitName arg1, RdUnitName arg2)
        {
            return !arg1.Equals(arg2);
        }

        #endregion
    }
}
