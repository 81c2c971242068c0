using System;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;
using Welbetor.IA.iPCS.Platform.Infra.Common;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary> Implementation of rd_idl.h Structure Definition - DcRcpNameCmntData [72 Bytes] </summary>
    public struct RcpNameCmntData
    {
        #region  メンバ変数
        // メンバ - Private

        /// <summary> Recipe operation name [16 characters and NUL] </summary>
        private String recipeName;

        /// <summary> Recipe description [32 characters and NUL] </summary>
        private String recipeComment;
        #endregion

        #region 公開 プロパティ
        // 公開 プロパティ
        /// <summary> Gets or sets the Recipe name. </summary>
        public string RecipeName { get { return this.recipeName == null ? string.Empty : this.recipeName; } set { this.recipeName = value; } }

        /// <summary> Gets or sets the Recipe comment. </summary>
        public string RecipeComment { get { return this.recipeComment == null ? string.Empty : this.recipeComment; } set { this.recipeComment = value; } }
        #endregion

        #region コンバーター
        // コンバーター

        /// <summary>
        /// RcpNameCmntData hash code function.
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // A null or empty field adds 0 to the hash, so null and "" hash the same, as both
            // getters return empty.
            int name = 0;
            if (!string.IsNullOrEmpty(this.recipeName))
            {
                name = this.recipeName.GetHashCode();
            }

            int comment = 0;
            if (!string.IsNullOrEmpty(this.recipeComment))
            {
                comment = this.recipeComment.GetHashCode();
            }

            return comment ^ name;
        }

        /// <summary>
        /// RcpNameCmntData equality: the name and comment as the properties read them.
        /// </summary>
        /// <param name="obj">RcpNameCmntData Data</param>
        /// <returns>Equal or not</returns>
        public override bool Equals(object obj)
        {
            return obj is RcpNameCmntData && this.RecipeName == ((RcpNameCmntData)obj).RecipeName && this.RecipeComment == ((RcpNameCmntData)obj).RecipeComment;
        }
        #endregion

        #region Public - オプション
        // Public - オプション
        /// <summary>
        /// RcpNameCmntData equality.
        /// </summary>
        /// <param name="arg1">RcpNameCmntData Data</param>
        /// <param name="arg2">RcpNameCmntData Data</param>
        /// <returns>Equal or not</returns>
        public static bool operator ==(RcpNameCmntData arg1, RcpNameCmntData arg2)
        {
            // Delegates to Equals, which compares what the properties read.
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// RcpNameCmntData inequality.
        /// </summary>
        /// <param name="arg1">RcpNameCmntData Data</param>
        /// <param name="arg2">RcpNameCmntData Data</param>
        /// <returns>Equal or not</returns>
        public static bool operator !=(RcpNameCmntData arg1, RcpNameCmntData arg2)
        {
            return !(arg1.Equals(arg2));
        }
        #endregion
    }
}
